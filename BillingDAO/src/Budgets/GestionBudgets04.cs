using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ADODB;
using CalneLia.BillingCore;
using Database = CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.Forms;
using System.Drawing;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Time entry for the lines linked to one planned task, global task or alert. The grid row
    /// layout set up in CreeColonnesTableauGeneriqueForGridGener04 is shared by every method here
    /// that reads or writes cells by index.
    /// </summary>
    public class GestionBudgets04
    {
        /// <summary>
        /// Both properties are set by the constructor and not replaced afterwards. ClassesDAO gives
        /// the methods here their helper libraries, base access and record lookups. ArgumentsDAO is
        /// only passed on to the helper objects built in the constructor and in the save and
        /// valuation methods.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Resets table records to their empty state. It runs before a lookup or before a new
        /// production line is built, so values from an earlier record or an earlier row do not
        /// carry into the next one.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Adds the alert record when an alert origin has to be created, and rewrites a production
        /// line after the save to set its task, global task and alert links and their GUIDs.
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used to read the colour settings from the collaborators table, to colour the
        /// editable columns and to put the current cell on a newly added row.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Every helper is built with the same pair of arguments as this class, so they all work
        /// with the same arguments and libraries. No base is opened here; the methods that need the
        /// base open it themselves.
        /// </summary>
        public GestionBudgets04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        //---------------
        public bool bModifLigneTempsIssueLinePlannCollPossible(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg
            , bool bModifLigneArg, bool bDialogBoxArg, bool bOpenCloseDataBaseArg)
        {
            // Returns whether the line held in strOneLinePlannSaisTps may still be changed or
            // deleted. It refuses a line that is already invoiced, and a line that other
            // production lines point back to. bModifLigneArg only chooses the wording of the last
            // message line, bDialogBoxArg is handed to DialogMess, and bOpenCloseDataBaseArg
            // decides whether this call opens and closes the base itself. The per-row check calls
            // it with dialogs and its own open and close; the save loop calls it with neither.
            bool bModifLigneTempsIssueLinePlannCollPossibleRet = default;
            string szMessageDialogBox;
            string szMessage;
            string szNameColonneRenvoyee;
            int lNombreLigne = 0;

            // Both wordings end the message built below, after a first line that gives the reason,
            // so one method serves both the edit and the delete paths.
            if (bModifLigneArg == true)
            {
                szMessageDialogBox = "Modification de la ligne impossible.";
            }
            else
            {
                szMessageDialogBox = "Suppression de la ligne impossible.";
            }

            // The alias given to Count(*) in both queries. It is passed to the count lookup with
            // the query, so the lookup knows which column of the result to read.
            szNameColonneRenvoyee = "Nbre1001";

            // Starts as allowed, so an unsaved line, which skips every query below, is returned as
            // modifiable.
            bModifLigneTempsIssueLinePlannCollPossibleRet = true;

            // A line with no production number has not been saved yet, so it can be neither
            // invoiced nor linked. In that case no query runs and the result stays true.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro) != 0)
            {

                bModifLigneTempsIssueLinePlannCollPossibleRet = true;

                // The save loop calls this with the base already open and passes false here, so it
                // must not open or close the base a second time.
                if (bOpenCloseDataBaseArg == true)
                {
                    // The base is opened with the same arguments as in the load, save and flag
                    // methods of this class.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                }

                // Counts Production rows with this number that carry a nonzero invoice link. A
                // null link is read as 0 so that it counts as not invoiced. A true result from the
                // count lookup is treated as the line being invoiced.
                szMessage = "Select Count(*) As " + szNameColonneRenvoyee + " From Production";
                // The production number is turned into an SQL number literal by the library helper
                // before it is appended to the query text.
                szMessage = szMessage + " Where proNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro, false);
                szMessage += " And IsNull(proNoEnregLfa, 0) <> 0";
                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szMessage, szNameColonneRenvoyee, ref lNombreLigne) == true)
                {
                    // The message puts the reason on its first line, followed by the edit or
                    // delete wording chosen at the start.
                    szMessage = "Cette ligne de temps a été facturée." + "\r\n";
                    szMessage += szMessageDialogBox;
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                    bModifLigneTempsIssueLinePlannCollPossibleRet = false;
                }

                if (bModifLigneTempsIssueLinePlannCollPossibleRet == true)
                {
                    // Runs only when the invoice check passed, so the user sees at most one
                    // refusal message. It counts lines that point back to this time line through
                    // proNoEnregProTP.
                    szMessage = "Select Count(*) As " + szNameColonneRenvoyee + " From Production";
                    szMessage = szMessage + " Where proNoEnregProTP = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro, false);
                    if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szMessage, szNameColonneRenvoyee, ref lNombreLigne) == true)
                    {
                        // Built like the invoice message, with the reason first and then the
                        // chosen wording. The result turns false, so the interactive caller
                        // restores the row and the save loop skips it.
                        szMessage = "Cette ligne de temps a des lignes FM/KM/FD/FOAC." + "\r\n";
                        szMessage += szMessageDialogBox;
                        ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                        bModifLigneTempsIssueLinePlannCollPossibleRet = false;
                    }
                }

                // Closes the base only when this call opened it, to keep open and close in pairs.
                if (bOpenCloseDataBaseArg == true)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                }
            }

            // Example: a row added by AddOneLineInGridGener04PlannSaisTps has a null production
            // number, lNullZero gives 0, no query runs and true is returned. A saved line found
            // with a nonzero invoice link returns false after one message, and the link query is
            // not run for it.
            return bModifLigneTempsIssueLinePlannCollPossibleRet;
        }
        //---------------
        public void RemettreOldValuesOnStruOneLinePlannSaisTps(ref BillingDAO.ConstantsTypes.StruOneLinePlannSaisTps strOneLinePlannSaisTpsArg)
        {
            // Copies back the five values that have an old copy: date, minutes, activity label,
            // free label and product number. Identifiers, GUID and origin code are left as they
            // are. Afterwards bLigneModifieeForPlannSaisTpsDataGrid finds no difference, unless
            // the line has no production number, which that method counts as modified on its own.
            strOneLinePlannSaisTpsArg.vDate = strOneLinePlannSaisTpsArg.vDateOld;
            strOneLinePlannSaisTpsArg.vlMinutesHeures = strOneLinePlannSaisTpsArg.vlMinutesHeuresOld;
            strOneLinePlannSaisTpsArg.vszLibelleActivite = strOneLinePlannSaisTpsArg.vszLibelleActiviteOld;
            strOneLinePlannSaisTpsArg.vszLibelleLibre = strOneLinePlannSaisTpsArg.vszLibelleLibreOld;
            strOneLinePlannSaisTpsArg.vlNoEnregPrd = strOneLinePlannSaisTpsArg.vlNoEnregPrdOld;
        }
        //---------------
        private bool bTesteOneZoneDateForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            // Refuses a missing date, or a date outside the month of the planning date. Either
            // failure shows a message through DialogMess and sets error zone 0, which is the date
            // column.
            bool bTesteOneZoneDateForPlannSaisTpsDataGridRet;
            DateTime? vDateDebut = default, vDateFin = default;
            string szMessage;

            bTesteOneZoneDateForPlannSaisTpsDataGridRet = true;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate) == true)
            {
                szMessage = "Renseigner la date.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                bTesteOneZoneDateForPlannSaisTpsDataGridRet = false;
                // Zone 0 is kept for both date failures, so the caller points the user at the date
                // cell whether the date is empty or out of range.
                strPlannCollPriberelArg.strPlannSaisTps.lNoZoneInError = 0;
            }
            else
            {
                // The bounds come from the planning date (strPlannSaisTps), not from the line, so
                // every row is held to the same month.
                vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebMois(strPlannCollPriberelArg.strPlannSaisTps.vDate);
                // Example: with a planning date in the middle of a month, the bounds are the first
                // and the last day of that month, and a line dated on the first day of the next
                // month fails one of the two comparisons below.
                vDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannSaisTps.vDate);

                // The line is refused when either comparison is negative: one compares the first
                // day of the month with the line date, the other compares the line date with the
                // last day.
                if ((ClassesDAO.CopyLibrary.iCompDate(vDateDebut, strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate) < 0) || (ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate, vDateFin) < 0))
                {
                    szMessage = "La date doit être comprise entre le ";
                    // The bounds are shown with the same date formatter that writes dates into the
                    // grid cells, so the message and the grid use one format.
                    szMessage += ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateDebut);
                    szMessage += " et le ";
                    szMessage += ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateFin);
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                    bTesteOneZoneDateForPlannSaisTpsDataGridRet = false;
                    strPlannCollPriberelArg.strPlannSaisTps.lNoZoneInError = 0;
                }
            }

            return bTesteOneZoneDateForPlannSaisTpsDataGridRet;
        }
        //---------------
        private bool bTesteOneZoneNbreHeuresForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bTesteOneZoneNbreHeuresForPlannSaisTpsDataGridRet;
            string szMessage;

            bTesteOneZoneNbreHeuresForPlannSaisTpsDataGridRet = true;

            // lNullZero makes an empty duration count as 0 minutes, so both an empty hours cell
            // and a zero one are refused. Zone 2 is the hours column. Only the zero value is
            // tested in this method.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeures) == 0)
            {
                szMessage = "Le nombre d'heures ne peut être nul.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                bTesteOneZoneNbreHeuresForPlannSaisTpsDataGridRet = false;
                strPlannCollPriberelArg.strPlannSaisTps.lNoZoneInError = 2;
            }

            return bTesteOneZoneNbreHeuresForPlannSaisTpsDataGridRet;
        }
        //---------------
        private bool bTesteOneZoneActiviteForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bTesteOneZoneActiviteForPlannSaisTpsDataGridRet;
            string szMessage;

            bTesteOneZoneActiviteForPlannSaisTpsDataGridRet = true;

            // An activity needs both its label and its product number. A label left without a
            // product is still refused. The error zone 3 is the activity column.
            if ((ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleActivite) == "") || (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrd) == 0))
            {
                szMessage = "Sélectionner une activité.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                bTesteOneZoneActiviteForPlannSaisTpsDataGridRet = false;
                strPlannCollPriberelArg.strPlannSaisTps.lNoZoneInError = 3;
            }

            return bTesteOneZoneActiviteForPlannSaisTpsDataGridRet;
        }
        //---------------
        private bool bTesteOneZoneLibelleLibreForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bTesteOneZoneLibelleLibreForPlannSaisTpsDataGridRet;
            string szMessage;

            bTesteOneZoneLibelleLibreForPlannSaisTpsDataGridRet = true;

            // The error zone 4 is the index of the free label column.
            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibre) == "")
            {
                szMessage = "Renseigner le libellé libre.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessage, "Gestion Cabinet Experts");
                bTesteOneZoneLibelleLibreForPlannSaisTpsDataGridRet = false;
                strPlannCollPriberelArg.strPlannSaisTps.lNoZoneInError = 4;
            }

            return bTesteOneZoneLibelleLibreForPlannSaisTpsDataGridRet;
        }
        //---------------
        public bool bTesterDatasInOneLineForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg
            , int lRowIndexArg)
        {
            // Runs the four field checks in column order and stops at the first failure, so at
            // most one message is shown and lNoZoneInError names the first bad zone. Example: an
            // empty date with zero hours gives only the date message and zone 0. The interactive
            // check passes true for dialogs, the save loop passes false.
            bool bTesterDatasInOneLineForPlannSaisTpsDataGridRet = default;

            bTesterDatasInOneLineForPlannSaisTpsDataGridRet = bTesteOneZoneDateForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, bDialogBoxArg);

            if (bTesterDatasInOneLineForPlannSaisTpsDataGridRet == true)
            {
                bTesterDatasInOneLineForPlannSaisTpsDataGridRet = bTesteOneZoneNbreHeuresForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, bDialogBoxArg);
            }

            if (bTesterDatasInOneLineForPlannSaisTpsDataGridRet == true)
            {
                bTesterDatasInOneLineForPlannSaisTpsDataGridRet = bTesteOneZoneActiviteForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, bDialogBoxArg);
            }

            if (bTesterDatasInOneLineForPlannSaisTpsDataGridRet == true)
            {
                bTesterDatasInOneLineForPlannSaisTpsDataGridRet = bTesteOneZoneLibelleLibreForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, bDialogBoxArg);
            }


            return bTesterDatasInOneLineForPlannSaisTpsDataGridRet;
        }
        //---------------
        public bool bTesterOneLineForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Checks one grid row after it was edited. It returns false when a changed line may
            // not be changed, after the row has been restored, or when a changed and allowed line
            // fails the field checks; in every other case it returns true.
            bool bTesterOneLineForPlannSaisTpsDataGridRet;
            bool bValorisationTacheModifiee = false;

            bTesterOneLineForPlannSaisTpsDataGridRet = true;

            // Reads the row into the working structure first, because both the change test and the
            // invoice checks work on that structure.
            TransfertOneLineOnStruOneLinePlannSaisTps(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannSaisTps, lRowIndexArg);
            // Only a changed row is checked against invoices and links, so an unchanged row runs
            // no query at all.
            if (bLigneModifieeForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg.strOneLinePlannSaisTps) == true)
            {
                // Interactive path: dialogs are shown and the base is opened and closed for this
                // one check.
                if (bModifLigneTempsIssueLinePlannCollPossible(ref strPlannCollPriberelArg, true, true, true) == false)
                {
                    // A refused change is undone in the structure and then written back to the
                    // row, so the grid shows the stored values again.
                    RemettreOldValuesOnStruOneLinePlannSaisTps(ref strPlannCollPriberelArg.strOneLinePlannSaisTps);
                    TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannSaisTps, lRowIndexArg);
                    bTesterOneLineForPlannSaisTpsDataGridRet = false;
                }
                else
                {
                    // Records that the change passed the invoice and link checks; this flag gates
                    // the field validation below.
                    bValorisationTacheModifiee = true;
                }
            }

            // Fields are validated only when the row really changed and the change is allowed, and
            // only for the TACHE_COLL_SAISIE_TEMPS screen type. An unchanged row is never refused
            // here.
            if ((bValorisationTacheModifiee == true) && (strGridGenerFormArg.szTypeTraitement == "TACHE_COLL_SAISIE_TEMPS"))
            {
                bTesterOneLineForPlannSaisTpsDataGridRet = bTesterDatasInOneLineForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, true, lRowIndexArg);
            }

            return bTesterOneLineForPlannSaisTpsDataGridRet;

        }
        //---------------
        public bool bLigneModifieeForPlannSaisTpsDataGrid(ref BillingDAO.ConstantsTypes.StruOneLinePlannSaisTps strOneLinePlannSaisTpsArg)
        {
            // Compares each current value with its old copy through the null-to-zero and
            // null-to-empty helpers, so null and 0, or null and an empty string, count as equal.
            // Example: current minutes 90 against old minutes 60 give true; a stored row whose
            // date, hours, labels and product all match its old copies gives false.
            bool bLigneModifieeForPlannSaisTpsDataGridRet;

            bLigneModifieeForPlannSaisTpsDataGridRet = false;

            // A line without a production number always counts as modified. This is what makes new
            // rows get inserted on save even if their values equal the defaults.
            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlNoEnregPro) == 0)
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }
            // iCompDateNull is used here because either date can be null; any nonzero result
            // counts as a change.
            if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLinePlannSaisTpsArg.vDate, strOneLinePlannSaisTpsArg.vDateOld) != 0)
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlMinutesHeures) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlMinutesHeuresOld))
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strOneLinePlannSaisTpsArg.vszLibelleActivite) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePlannSaisTpsArg.vszLibelleActiviteOld))
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strOneLinePlannSaisTpsArg.vszLibelleLibre) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePlannSaisTpsArg.vszLibelleLibreOld))
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlNoEnregPrd) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlNoEnregPrdOld))
            {
                bLigneModifieeForPlannSaisTpsDataGridRet = true;
            }

            return bLigneModifieeForPlannSaisTpsDataGridRet;
        }
        //---------------
        public void TransfertOneLineOnStruOneLinePlannSaisTps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruOneLinePlannSaisTps strOneLinePlannSaisTpsArg
            , int lRowIndexArg)
        {
            // Fills the working structure from one row by fixed column index. Current values come
            // from columns 0, 2, 3, 4 and 11, and their old copies from columns 12 to 16. Column
            // 1, the calendar button, holds no data and is not read. These indexes must match
            // CreeColonnesTableauGeneriqueForGridGener04 and the reverse transfer below.
            strOneLinePlannSaisTpsArg.vDate = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value);
            strOneLinePlannSaisTpsArg.vDateOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value);
            // The hours cell holds text such as "01:30". It is normalised to HH:MM and then turned
            // into minutes, giving 90 in this example.
            strOneLinePlannSaisTpsArg.vlMinutesHeures = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, false, true));
            // The old hours go through the same HH:MM normalisation as the current ones, so two
            // durations written differently but worth the same minutes compare as equal.
            strOneLinePlannSaisTpsArg.vlMinutesHeuresOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value, false, true));
            strOneLinePlannSaisTpsArg.vszLibelleActivite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
            strOneLinePlannSaisTpsArg.vszLibelleActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value, true);
            strOneLinePlannSaisTpsArg.vszLibelleLibre = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
            strOneLinePlannSaisTpsArg.vszLibelleLibreOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value, true);
            // The GUID read here is what the save loop tests to choose between inserting a new
            // production line and updating a stored one.
            strOneLinePlannSaisTpsArg.vszGuidPro = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, true);
            strOneLinePlannSaisTpsArg.vszOrigData = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value, true);
            // Number cells go through the decimal separator formatter before the integer
            // conversion, so values typed or stored with a locale separator still parse.
            strOneLinePlannSaisTpsArg.vlNoEnregPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value), true);
            // The task, global task, alert and collaborator numbers are carried on every row, so
            // each row keeps its origin when it is read back for saving.
            strOneLinePlannSaisTpsArg.vlNoEnregTac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value), true);
            strOneLinePlannSaisTpsArg.vlNoEnregTag = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value), true);
            strOneLinePlannSaisTpsArg.vlNoEnregAnp = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value), true);
            strOneLinePlannSaisTpsArg.vlNoEnregCol = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value), true);
            strOneLinePlannSaisTpsArg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value), true);
            strOneLinePlannSaisTpsArg.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value), true);

        }
        //---------------
        public void TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruOneLinePlannSaisTps strOneLinePlannSaisTpsArg
            , int lRowIndexArg)
        {

            // Writes the working structure into one row with the same indexes as
            // TransfertOneLineOnStruOneLinePlannSaisTps, so a row written here and read back gives
            // the same values. Dates are written as text through the date formatter.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLinePlannSaisTpsArg.vDate);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLinePlannSaisTpsArg.vDateOld);
            // Minutes are written back as hour and minute text. A null duration is shown as zero.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlMinutesHeures));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannSaisTpsArg.vlMinutesHeuresOld));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strOneLinePlannSaisTpsArg.vszLibelleActivite;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = strOneLinePlannSaisTpsArg.vszLibelleActiviteOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strOneLinePlannSaisTpsArg.vszLibelleLibre;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = strOneLinePlannSaisTpsArg.vszLibelleLibreOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strOneLinePlannSaisTpsArg.vszGuidPro;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strOneLinePlannSaisTpsArg.vszOrigData;
            // Numbers are stored as they are, nulls included; reading them back goes through the
            // separator formatter and the integer conversion.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = strOneLinePlannSaisTpsArg.vlNoEnregPro;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = strOneLinePlannSaisTpsArg.vlNoEnregTac;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = strOneLinePlannSaisTpsArg.vlNoEnregTag;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = strOneLinePlannSaisTpsArg.vlNoEnregAnp;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = strOneLinePlannSaisTpsArg.vlNoEnregCol;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = strOneLinePlannSaisTpsArg.vlNoEnregPrd;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strOneLinePlannSaisTpsArg.vlNoEnregPrdOld;
        }
        //---------------
        private void CreeColonnesTableauGeneriqueForGridGener04(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Rebuilds the grid as 18 columns in a fixed order: date, calendar button, hours,
            // activity and free label are visible, and 13 hidden columns hold identifiers, old
            // values and the origin code. Each column is fetched by index right after it is added,
            // which relies on the grid having been emptied first.
            DataGridViewColumn objColumnGrid;
            DataGridViewButtonColumn objColumnGridBtn = new DataGridViewButtonColumn();
            ConstantsTypes.StruColorGrid strColorGrid = new ConstantsTypes.StruColorGrid();

            // The colours come from the collaborators table settings, so the editable and
            // right-click zones match the rest of the application.
            strColorGrid.Initialize();
            this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strPlannCollPriberelArg.strArg, ref strColorGrid, true);

            // Rows are cleared before columns, so no row is left without cells while the column
            // set is rebuilt.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // Users cannot add or delete rows. Rows are only added by code, through loading or
            // AddOneLineInGridGener04PlannSaisTps.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //  Colonne date
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDate", "Date");
            // Index 0 is the column just added, because the column list was cleared above.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[0];
            objColumnGrid.Visible = true;
            // "d" is the .NET short date pattern; it applies when a cell holds a DateTime value.
            objColumnGrid.DefaultCellStyle.Format = "d";
            objColumnGrid.ReadOnly = false;
            objColumnGrid.Width = 70;
            // Gets the editable colour read from the collaborators settings above.
            DataGridView01.SetBackColorToColumnGrid(ref objColumnGrid, strColorGrid.colorZoneEditableSeule, false);

            //  Colonne bouton date
            objColumnGridBtn = new DataGridViewButtonColumn();
            objColumnGridBtn.HeaderText = "";
            objColumnGridBtn.Name = "coloPriberelChoixDateInCalendrier";
            objColumnGridBtn.UseColumnTextForButtonValue = true;
            objColumnGridBtn.FlatStyle = FlatStyle.System;
            // The button column shows ".." in every cell through UseColumnTextForButtonValue. It
            // holds no data.
            var withBlock = objColumnGridBtn;
            // The background is set on the column's cell template, so every button cell of the
            // column gets it.
            withBlock.CellTemplate.Style.BackColor = Color.Honeydew;
            withBlock.Text = "..";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objColumnGridBtn);
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[1];
            objColumnGrid.Visible = true;
            objColumnGrid.ReadOnly = false;
            objColumnGrid.Width = 20;
            // The column only shows the button and its tooltip; it has no value for the transfers
            // to read or write.
            objColumnGrid.ToolTipText = "Cliquer sur ce bouton pour choisir une date" + "\r\n" + "dans le calendrier.";

            //  Colonne nombre d'heures
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNbreHeures", "Nombre heures");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[2];
            objColumnGrid.Visible = true;
            objColumnGrid.DefaultCellStyle.Format = "HH:MM";
            objColumnGrid.ReadOnly = false;
            objColumnGrid.Width = 110;
            DataGridView01.SetBackColorToColumnGrid(ref objColumnGrid, strColorGrid.colorZoneEditableSeule, false);

            //  Colonne libellé de l'activité
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleActivite", "Activité");
            // The activity can only be picked, not typed, which is why the column is read-only and
            // gets the right-click colour.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[3];
            objColumnGrid.Visible = true;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 170;
            DataGridView01.SetBackColorToColumnGrid(ref objColumnGrid, strColorGrid.colorZoneWithClickDroitSeul, false);

            //  Colonne libellé libre
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleLibre", "Libellé libre");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[4];
            objColumnGrid.Visible = true;
            objColumnGrid.ReadOnly = false;
            objColumnGrid.Width = 200;
            DataGridView01.SetBackColorToColumnGrid(ref objColumnGrid, strColorGrid.colorZoneEditableSeule, false);

            //  Colonne NoEnregPro
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPro", "NoEnregPro");
            // From this column on, every column is hidden and read-only. They carry the
            // identifiers and the original values that the change test compares against.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[5];
            // Column 5 holds the production number; a null or zero value is what marks a row as
            // not yet stored, both for the change test and for the invoice check.
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne GuidPro
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelGuidPro", "GuidPro");
            // Column 6 holds the production GUID that the save uses to reload a stored line or to
            // create a new one.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[6];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregTac
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTac", "NoEnregTac");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[7];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregTag
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTag", "NoEnregTag");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[8];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregAnp
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregAnp", "NoEnregAnp");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[9];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregCol
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregCol", "NoEnregCol");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[10];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregPrd
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPrd", "NoEnregPrd");
            // Column 11 holds the current product number and column 16 its old copy; the activity
            // check refuses a row whose product number is zero.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[11];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne DateOld
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPrd", "NoEnregPrd");
            // Holds the original date that the change test compares with column 0.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[12];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne HeuresOld
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeuresOld", "HeuresOld");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[13];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne ActiviteOld
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelActiviteOld", "ActiviteOld");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[14];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne LibelleLibreOld
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleLibreOld", "LibelleLibreOld");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[15];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne NoEnregPrdOld
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPrdOld", "NoEnregPrdOld");
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[16];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;

            //  Colonne OrigData
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelOrigData", "OrigData");
            // Column 17 holds the origin code copied from the planning structure, hidden and
            // read-only like the other identifier columns.
            objColumnGrid = strGridGenerFormArg.grdDataGrid.Columns[17];
            objColumnGrid.Visible = false;
            objColumnGrid.ReadOnly = true;
            objColumnGrid.Width = 70;
        }
        //---------------
        public void AddOneLineInGridGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {

            // Appends one row filled from the planning values: date, planned minutes, activity
            // label and product, and the task, global task, alert and collaborator numbers. Each
            // old value is set equal to its current value, so only the null production number
            // makes the new row count as modified.
            strGridGenerFormArg.grdDataGrid.Rows.Add();
            // With DataGridViewElementStates.None the last row is returned whatever its state,
            // which is the row just added.
            strPlannCollPriberelArg.strPlannSaisTps.lIndexNewRow = strGridGenerFormArg.grdDataGrid.Rows.GetLastRow(DataGridViewElementStates.None);

            strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate = strPlannCollPriberelArg.strPlannSaisTps.vDate;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vDateOld = strPlannCollPriberelArg.strPlannSaisTps.vDate;
            // The planned number of minutes becomes both the current and the old duration of the
            // new row.
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeures = strPlannCollPriberelArg.strPlannSaisTps.vlNbreMinutes;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeuresOld = strPlannCollPriberelArg.strPlannSaisTps.vlNbreMinutes;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleActivite = strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleActiviteOld = strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite;
            // The free label starts as a copy of the activity label, so the free label check
            // passes unless the user clears it.
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibre = strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibreOld = strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite;
            // A null production number marks the row as new. On save it gets a GUID and is
            // inserted.
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro = null;
            // These identifiers tie the new row to the same origin as the rows loaded from the
            // base.
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregTac = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregTag = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregAnp = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregCol = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregCol;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszOrigData = strPlannCollPriberelArg.strPlannSaisTps.szOrigData;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrd = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPrd;
            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrdOld = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPrd;

            // Written through the same transfer as loaded rows, at the index just taken from
            // GetLastRow.
            TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannSaisTps, strPlannCollPriberelArg.strPlannSaisTps.lIndexNewRow);
            // Puts the cursor on the date cell of the new row.
            DataGridView01.SetCurrentRowAndCurrentCell(ref strGridGenerFormArg.grdDataGrid, strPlannCollPriberelArg.strPlannSaisTps.lIndexNewRow, 0, true);
        }
        //---------------
        private bool bRechDatasInTacTagAnpForGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg
            , bool bRechInfDatasAnpArg)
        {
            // Loads or creates the origin record named by szOrigData into strTac, strTag or
            // strAnp, once per save. It returns false only when a lookup or the alert creation
            // fails, and its dialogs are requested with true. bRechInfDatasAnpArg decides whether
            // alert origins are handled in this call.
            bool bRechDatasInTacTagAnpForGener04PlannSaisTpsRet;
            string szMessage;
            string szMessageDialogBox;

            bRechDatasInTacTagAnpForGener04PlannSaisTpsRet = true;

            // The flag is set to true before each lookup, so a failed lookup is not retried for
            // the next rows. An origin not listed here leaves the flag false, and then no line is
            // written.
            if (strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp == false)
            {
                szMessage = " n'existe plus dans la base de données." + "\r\n";
                szMessage += "Sauvegarde impossible.";

                // A null origin is read as an empty string, which matches no case, so it behaves
                // like an unknown origin.
                switch (strPlannCollPriberelArg.strPlannSaisTps.szOrigData ?? "")
                {
                    case "TAC":
                        strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp = true;
                        // Clears the global task record so that the global task reference written
                        // on each production line stays empty for task origins.
                        RazStructTables.RazStruTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strTag);
                        // The lookup keys on the task number copied here from the planning values.
                        strPlannCollPriberelArg.strTac.vlTacNoEnreg = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac;
                        if (!ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTac))
                        {
                            szMessageDialogBox = "Erreur SQL" + "\r\n";
                            szMessageDialogBox += "La tache / activité" + szMessage;
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                            bRechDatasInTacTagAnpForGener04PlannSaisTpsRet = false;
                        }
                        break;
                    case "TAG":
                        strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp = true;
                        // Clears the task record so that the task reference written on each
                        // production line stays empty for global task origins.
                        RazStructTables.RazStruTableTachesCollaborateurs(strPlannCollPriberelArg.strTac);
                        // The lookup keys on the global task number copied here from the planning
                        // values.
                        strPlannCollPriberelArg.strTag.vlTagNoEnreg = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag;
                        if (!ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTag))
                        {
                            szMessageDialogBox = "Erreur SQL" + "\r\n";
                            szMessageDialogBox += "La tache / activité" + szMessage;
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                            bRechDatasInTacTagAnpForGener04PlannSaisTpsRet = false;
                        }
                        break;
                    case "ANP":
                    case "BUA":
                    case "PAM_SUR_LE_MOIS":
                        // The pre-save call passes false, so for alert origins the flag stays
                        // false. The lookup, and a possible creation, then happen on the first
                        // line actually saved.
                        if (bRechInfDatasAnpArg == true)
                        {
                            strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp = true;
                            // Reset before the lookup, so that if the alert has to be created, the
                            // fields not set below keep their empty values.
                            RazStructTables.RazStruTableAlertesNonPlanifiees(strPlannCollPriberelArg.strAnp);
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnreg = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp;
                            // When the alert is not found by its number, a new alert is created
                            // from the planning values with a new GUID.
                            if (!ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strAnp))
                            {
                                // The new alert takes the planning date, mission, product,
                                // collaborator, planned minutes and activity label, plus the Pam,
                                // Bua and Bag numbers from the planning values.
                                strPlannCollPriberelArg.strAnp.vAnpDate = strPlannCollPriberelArg.strPlannSaisTps.vDate;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregMis = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregMis;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregPrd = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPrd;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregCol = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregCol;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPam;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregBua = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregBua;
                                strPlannCollPriberelArg.strAnp.vlAnpNoEnregBag = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregBag;
                                strPlannCollPriberelArg.strAnp.vlAnpNombreMinutes = strPlannCollPriberelArg.strPlannSaisTps.vlNbreMinutes;
                                strPlannCollPriberelArg.strAnp.vszAnpLibelle = strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite;
                                // A new GUID is generated for the alert; each production line
                                // saved afterwards stores it as its alert reference.
                                strPlannCollPriberelArg.strAnp.vszAnpGuid = ClassesDAO.CopyLibrary.szCreateGUID(false);
                                if (!this.ReecritAjoutEnreg01.bAddRechEnregInTableAlertesNonPlanifiees(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strAnp))
                                {
                                    szMessageDialogBox = "Erreur SQL" + "\r\n";
                                    szMessageDialogBox += "La tache / activité (alerte)" + szMessage;
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                                    bRechDatasInTacTagAnpForGener04PlannSaisTpsRet = false;
                                }
                                // The number of the alert just added is copied back, so later
                                // lines and the final flag update point at it.
                                strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp = strPlannCollPriberelArg.strAnp.vlAnpNoEnreg;
                            }
                        }

                        break;
                }
            }

            return bRechDatasInTacTagAnpForGener04PlannSaisTpsRet;
        }
        //---------------

        private bool bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Loads every record the save needs, in dependency order: the mission by its number,
            // its billing group, the group's entity, the mission's folder, the collaborator and
            // then the origin. Each lookup runs only when the previous one succeeded, so one
            // message names the first missing record. The results stay in the structure, are
            // copied into each production update and are used by the valuation afterwards.
            bool bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet;
            string szMessage;
            string szMessageDialogBox;

            bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = true;

            szMessage = " n'existe plus dans la base de données." + "\r\n";
            szMessage += "Sauvegarde impossible.";

            strPlannCollPriberelArg.strTablesMission.strMis.vlMisNoEnreg = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregMis;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTablesMission.strMis, strPlannCollPriberelArg.strTablesMission.strMia, strPlannCollPriberelArg.strTablesMission.strMic, strPlannCollPriberelArg.strTablesMission.strMim))
            {
                szMessageDialogBox = "Erreur SQL" + "\r\n";
                szMessageDialogBox += "La mission de l'activité" + szMessage;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = false;
            }

            if (bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // The group number comes from the mission just loaded, so this lookup must run
                // after the mission lookup.
                strPlannCollPriberelArg.strTablesMission.strGrp.vlGrpNoEnreg = strPlannCollPriberelArg.strTablesMission.strMis.vlMisNoEnregGrp;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTablesMission.strGrp, strPlannCollPriberelArg.strTablesMission.strGra))
                {
                    szMessageDialogBox = "Erreur SQL" + "\r\n";
                    szMessageDialogBox += "Le groupe de facturation de la mission" + szMessage;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                    bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = false;
                }
            }


            if (bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // strDosEntite and strDosDossier are two separate folder records: the entity is
                // reached through the group, the folder through the mission.
                strPlannCollPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg = strPlannCollPriberelArg.strTablesMission.strGrp.vlGrpNoEnregDos;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTablesMission.strDosEntite))
                {
                    szMessageDialogBox = "Erreur SQL" + "\r\n";
                    szMessageDialogBox += "L'entité du groupe de facturation de la mission" + szMessage;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                    bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = false;
                }
            }

            if (bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // Uses the mission's own folder number, which is why the mission has to be loaded
                // before this step.
                strPlannCollPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg = strPlannCollPriberelArg.strTablesMission.strMis.vlMisNoEnregDos;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTablesMission.strDosDossier))
                {
                    szMessageDialogBox = "Erreur SQL" + "\r\n";
                    szMessageDialogBox += "Le dossier de la mission" + szMessage;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                    bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = false;
                }
            }

            if (bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // The collaborator number comes from the planning values, not from the mission.
                strPlannCollPriberelArg.strCol.vlColNoEnreg = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregCol;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCol))
                {
                    szMessageDialogBox = "Erreur SQL" + "\r\n";
                    szMessageDialogBox += "Le collaborateur" + szMessage;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageDialogBox, "Gestion Cabinet Experts");
                    bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = false;
                }
            }

            if (bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // Called with false, so alert origins are resolved later, per line (see
                // bRechDatasInTacTagAnpForGener04PlannSaisTps).
                bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet = this.bRechDatasInTacTagAnpForGener04PlannSaisTps(ref strPlannCollPriberelArg, false);
            }

            return bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTpsRet;
        }
        //---------------
        private bool bTesteOneLineForEnregistrerDatasForGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Decides whether one row is written by the save. An unchanged row, a line refused by
            // the invoice and link checks, a product that is not found, or a failed field check
            // each return false; the save loop then skips the row and goes on with the next. The
            // invoice, link and field checks run without dialogs here.
            bool bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet;

            bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet = true;

            if (bLigneModifieeForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg.strOneLinePlannSaisTps) == false)
            {
                bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet = false;
            }

            if ((bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet == true)
                && (bModifLigneTempsIssueLinePlannCollPossible(ref strPlannCollPriberelArg, true, false, false) == false))
            {
                bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet = false;
            }

            if (bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // The product number is taken from the row, so a changed activity is written with
                // its new product.
                strPlannCollPriberelArg.strPrd.vlPrdNoEnreg = strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrd;
                // Also fills strPrd, strPte and strPra, which the production update copies later.
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPrd, strPlannCollPriberelArg.strPte, strPlannCollPriberelArg.strPra))
                {
                    bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet = false;
                }
            }

            if (bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet == true)
            {
                // vlNoEnregLigne holds the current row index set by the save loop.
                bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet = bTesterDatasInOneLineForPlannSaisTpsDataGrid(ref strPlannCollPriberelArg, false, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
            }

            return bTesteOneLineForEnregistrerDatasForGener04PlannSaisTpsRet;
        }
        //---------------
        public void EnregistrerDatasForGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szChaineForCmd;
            double vlfProNombreHeures = default;
            // One production record is reused for every row: it is reset for a new line and
            // reloaded by GUID for a stored one, and the update copies its prices, flags and
            // links.
            TableProduction objtableProduction = new TableProduction();
            // The update helper is created and initialised once and then reused; the fields set
            // below are assigned again on every row that is written.
            LibrariesBdd.ClsUpdateProduction01 objClsUpdateProduction01 = new ClsUpdateProduction01(ArgumentsDAO, ClassesDAO);

            objClsUpdateProduction01.Initialize();


            // Saves the counter label state so it can be restored after the progress messages.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // The base stays open for the whole loop, which is why the checks called inside are
            // told not to open or close it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            // Both flags are reset for each save. bModificationsOnSaisieTemps ends true if at
            // least one line was written.
            strPlannCollPriberelArg.strPlannSaisTps.bModificationsOnSaisieTemps = false;
            strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp = false;

            // When a pre-save lookup fails, no row is written, but the counter is still restored,
            // the base closed and the origin flag update still runs below.
            bool bEnrOk = bRechDatasInBaseForEnregistrerDatasForGener04PlannSaisTps(ref strPlannCollPriberelArg);
            if (bEnrOk == true)
            {
                // Rows are scanned by index from 0. vlNoEnregLigne carries the index for the
                // progress counter and for the checks.
                for (int iRow = 0; iRow <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; iRow++)
                {
                    // The row index goes through vlNoEnregLigne because the checks and the
                    // progress counter read it from the form structure.
                    strGridGenerFormArg.vlNoEnregLigne = iRow;
                    this.TransfertOneLineOnStruOneLinePlannSaisTps(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannSaisTps, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                    // A row that fails its test is skipped without stopping the loop; only the
                    // counter text is updated for it.
                    if (bTesteOneLineForEnregistrerDatasForGener04PlannSaisTps(ref strGridGenerFormArg, ref strPlannCollPriberelArg) == true)
                    {
                        // An empty GUID means a new line. It gets a fresh GUID, and the shared
                        // production record is reset so that the values copied from it below are
                        // defaults rather than values left over from the previous row.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannSaisTps.vszGuidPro)) == 0)
                        {
                            strPlannCollPriberelArg.strOneLinePlannSaisTps.vszGuidPro = ClassesDAO.CopyLibrary.szCreateGUID(false);
                            RazStructTables.RazStruTableProduction(objtableProduction);
                        }
                        else
                        {
                            // An existing line is reloaded by GUID, so its stored prices, flags
                            // and links are carried into the update unchanged.
                            objtableProduction.vszProGuid = strPlannCollPriberelArg.strOneLinePlannSaisTps.vszGuidPro;
                            this.ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strPlannCollPriberelArg.strArg, objtableProduction);
                            // The number found by GUID replaces the one read from the hidden
                            // column, so the update below uses the stored line's own number.
                            strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro = objtableProduction.vlProNoEnreg;
                        }

                        // For task and global task origins the flag was already set before the
                        // loop, so this call does nothing. For alert origins the first row written
                        // resolves or creates the alert, and the later rows reuse it.
                        bRechDatasInTacTagAnpForGener04PlannSaisTps(ref strPlannCollPriberelArg, true);
                        if (strPlannCollPriberelArg.strPlannSaisTps.bRechDatasInTacTagAnp == true)
                        {
                            // The grid works in minutes and Production stores hours. For example,
                            // 90 minutes becomes 1.5.
                            vlfProNombreHeures = (double)ClassesDAO.CopyLibrary.lNullZero((strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeures)) / (double)60;
                            // Both the production and the product category are looked up with code
                            // TP.
                            objClsUpdateProduction01.strCafPro.vszCafCodeCategorie = "TP";
                            this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strPlannCollPriberelArg.strArg, objClsUpdateProduction01.strCafPro);
                            objClsUpdateProduction01.strCafPrd.vszCafCodeCategorie = "TP";
                            this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strPlannCollPriberelArg.strArg, objClsUpdateProduction01.strCafPrd);

                            // The mission records, collaborator and product records loaded earlier
                            // are handed to the update helper, so the procedure call carries the
                            // line's full context.
                            objClsUpdateProduction01.strTablesMission.strDosEntite = strPlannCollPriberelArg.strTablesMission.strDosEntite;
                            objClsUpdateProduction01.strTablesMission.strDosDossier = strPlannCollPriberelArg.strTablesMission.strDosDossier;
                            objClsUpdateProduction01.strTablesMission.strGrp = strPlannCollPriberelArg.strTablesMission.strGrp;
                            objClsUpdateProduction01.strTablesMission.strMic = strPlannCollPriberelArg.strTablesMission.strMic;
                            objClsUpdateProduction01.strTablesMission.strMim = strPlannCollPriberelArg.strTablesMission.strMim;
                            objClsUpdateProduction01.strCol = strPlannCollPriberelArg.strCol;
                            objClsUpdateProduction01.strPrd = strPlannCollPriberelArg.strPrd;
                            objClsUpdateProduction01.strPte = strPlannCollPriberelArg.strPte;
                            objClsUpdateProduction01.strPra = strPlannCollPriberelArg.strPra;
                            // The invoiced and linked line checks were already done for this row
                            // in bTesteOneLineForEnregistrerDatasForGener04PlannSaisTps.
                            objClsUpdateProduction01.gbTestLignesFacturees = false;
                            
                            // Only the date, the free label and the hours come from the grid; the
                            // other production fields come from the stored line, and for a new
                            // line they are the reset values.
                            objClsUpdateProduction01.strPro.vProDate = strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate;
                            objClsUpdateProduction01.strPro.vProDateFacturationUlterieure = objtableProduction.vProDateFacturationUlterieure;
                            // The free label becomes the production label, which the loader reads
                            // back into the free label column.
                            objClsUpdateProduction01.strPro.vszProLibelle = strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibre;
                            objClsUpdateProduction01.strPro.vlfProNombre = vlfProNombreHeures;
                            objClsUpdateProduction01.strPro.vlfProPrixVenteTotal = objtableProduction.vlfProPrixVenteTotal;
                            objClsUpdateProduction01.strPro.vlfProPrixRevientTotal = objtableProduction.vlfProPrixRevientTotal;
                            objClsUpdateProduction01.strPro.vlfProMontantTVA_FM = objtableProduction.vlfProMontantTVA_FM;
                            objClsUpdateProduction01.strPro.viProLigneNonFacturable = objtableProduction.viProLigneNonFacturable;
                            objClsUpdateProduction01.strPro.viProLigneFacturee = objtableProduction.viProLigneFacturee;
                            objClsUpdateProduction01.strPro.viProLigneAFacturerAnp = objtableProduction.viProLigneAFacturerAnp;
                            objClsUpdateProduction01.strPro.viProJustificatifFM = objtableProduction.viProJustificatifFM;
                            objClsUpdateProduction01.strPro.viProNonRevalorisable = objtableProduction.viProNonRevalorisable;
                            objClsUpdateProduction01.strPro.viProRepriseAN = objtableProduction.viProRepriseAN;
                            objClsUpdateProduction01.strPro.viProForfaitFD = objtableProduction.viProForfaitFD;
                            objClsUpdateProduction01.strPro.viProForfaitActivite = objtableProduction.viProForfaitActivite;
                            objClsUpdateProduction01.strPro.vlfProQuantiteForfaitActivite = objtableProduction.vlfProQuantiteForfaitActivite;
                            // For a new line this number comes from the reset record. The line is
                            // created under the GUID set above.
                            objClsUpdateProduction01.strPro.vlProNoEnreg = objtableProduction.vlProNoEnreg;
                            objClsUpdateProduction01.strPro.vszProGuid = strPlannCollPriberelArg.strOneLinePlannSaisTps.vszGuidPro;
                            objClsUpdateProduction01.strPro.vszProLieu = objtableProduction.vszProLieu;
                            objClsUpdateProduction01.strPro.vszProNomSite = objtableProduction.vszProNomSite;
                            objClsUpdateProduction01.strPro.vlProNoEnregProTP = objtableProduction.vlProNoEnregProTP;
                            objClsUpdateProduction01.strPro.vszProGuidRefTP = objtableProduction.vszProGuidRefTP;

                            // Builds the call to the insert or update procedure for one production
                            // line and runs it.
                            szChaineForCmd = objClsUpdateProduction01.szExecProcGIUpdateInsertLigneProduction();
                            // The procedure call text is run on the base opened before the loop,
                            // with exception handling chosen by the two enum values.
                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineForCmd, strPlannCollPriberelArg.strArg.strTbaSql, Database.EnumAffDialogException.Yes, Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            // The line is read again by GUID to get its number, which is only
                            // known after an insert. Then the task, global task and alert
                            // references and their GUIDs are written on it.
                            strPlannCollPriberelArg.strPro.vszProGuid = strPlannCollPriberelArg.strOneLinePlannSaisTps.vszGuidPro;
                            if (this.ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPro))
                            {
                                strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro = strPlannCollPriberelArg.strPro.vlProNoEnreg;
                                strPlannCollPriberelArg.strPro.vlProNoEnregTac = strPlannCollPriberelArg.strTac.vlTacNoEnreg;
                                strPlannCollPriberelArg.strPro.vlProNoEnregTag = strPlannCollPriberelArg.strTag.vlTagNoEnreg;
                                strPlannCollPriberelArg.strPro.vlProNoEnregAnp = strPlannCollPriberelArg.strAnp.vlAnpNoEnreg;
                                strPlannCollPriberelArg.strPro.vszProRefGuidTac = strPlannCollPriberelArg.strTac.vszTacGuid;
                                strPlannCollPriberelArg.strPro.vszProRefGuidTag = strPlannCollPriberelArg.strTag.vszTagGuid;
                                strPlannCollPriberelArg.strPro.vszProRefGuidAnp = strPlannCollPriberelArg.strAnp.vszAnpGuid;
                                // The collaborator date and hour text comes from the planning
                                // values and is the same for every line written in this save.
                                strPlannCollPriberelArg.strPro.vszProCollaboDateHeureXML = strPlannCollPriberelArg.strPlannSaisTps.szProCollaboDateHeureXMLForTagTac;
                                this.ReecritAjoutEnreg01.bUpdateEnregTableProduction(strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strPro);
                            }
                            // Set once the procedure has run, whether or not the line could then
                            // be read back by GUID.
                            strPlannCollPriberelArg.strPlannSaisTps.bModificationsOnSaisieTemps = true;
                        }
                    }

                    // The counter shows the index of the row just processed.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
                }
            }
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // The base is closed before SetTacheCollaborateurEnActiviteSaisieTemps, which opens
            // and closes its own.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // Called with true so the valuation of the mission is recomputed once all lines are
            // written.
            SetTacheCollaborateurEnActiviteSaisieTemps(ref strGridGenerFormArg, ref strPlannCollPriberelArg, true);
        }
        //---------------
        public void ChargerGridForGener04PlannSaisTps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Columns are rebuilt and rows cleared before the base is opened, so the load starts
            // on an empty grid at row 0.
            CreeColonnesTableauGeneriqueForGridGener04(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            ADODB.Recordset objRecordset = new Recordset();

            string szChaineForCmd = szRenvQryForGener04PlannSaisTpsForForm(ref strPlannCollPriberelArg);

            // The recordset is opened on the query built for the current origin, the same one
            // SetTacheCollaborateurEnActiviteSaisieTemps uses.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordset, szChaineForCmd, strPlannCollPriberelArg.strArg);
            // With no production line, one prefilled row is added so the user has a line to enter.
            if (objRecordset.RecordCount > 0)
            {

                objRecordset.MoveFirst();
                // The loop ends only when EOF is reached; bLoop is set in that branch alone.
                bool bLoop = false;
                int lRowPre = 0;
                while (bLoop == false)
                {
                    if (!objRecordset.EOF)
                    {

                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRecordset, "proDate");
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vDateOld = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRecordset, "proDate");
                        // Production stores hours, and the grid works in minutes. For example, 1.5
                        // hours becomes 90 minutes.
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeures = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(objRecordset, "proNombre") * 60));
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlMinutesHeuresOld = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(objRecordset, "proNombre") * 60));
                        // The activity label comes from the joined product record, and the free
                        // label from the production line itself.
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleActivite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "prdLibelleProduit");
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleActiviteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "prdLibelleProduit");
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "proLibelle");
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vszLibelleLibreOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRecordset, "proLibelle");
                        // The production number of a loaded row is what makes an edit to it go
                        // through the invoice and link checks.
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "proNoEnreg");
                        // These identifiers come from the planning values and are the same on
                        // every loaded row, since the query filters on that origin.
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregTac = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac;
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregTag = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag;
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregAnp = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp;
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregCol = strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregCol;
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vszOrigData = strPlannCollPriberelArg.strPlannSaisTps.szOrigData;
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "proNoEnregPrd");
                        strPlannCollPriberelArg.strOneLinePlannSaisTps.vlNoEnregPrdOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRecordset, "proNoEnregPrd");

                        // lRowPre follows the rows added, starting at 0, which works because the
                        // grid was just cleared.
                        this.TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannSaisTps, lRowPre);
                        objRecordset.MoveNext();
                        lRowPre += 1;
                    }
                    else
                    {
                        bLoop = true;
                    }
                }

            }
            else
            {
                // The prefilled row takes the planning date, minutes, activity and product, so the
                // user starts from the planned values.
                AddOneLineInGridGener04PlannSaisTps(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
            }

            // The recordset is closed before the base it was read from.
            objRecordset.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
        //---------------
        private string szRenvQryForGener04PlannSaisTpsForForm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Builds the query shared by the load and the origin flag: every Production column
            // joined with its product. The inner join leaves out production lines whose product
            // number has no match in Produits.
            string szRenvQryForGener04PlannSaisTpsForFormRet = "Select * From Production As Pro01 ";
            szRenvQryForGener04PlannSaisTpsForFormRet += " Inner Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg)";
            szRenvQryForGener04PlannSaisTpsForFormRet += " Where ";

            // Example: for origin TAC the filter compares Pro01.proNoEnregTac with the planning
            // task number; BUA and PAM_SUR_LE_MOIS use the alert column, like ANP.
            switch (strPlannCollPriberelArg.strPlannSaisTps.szOrigData ?? "")
            {
                case "TAC":
                    szRenvQryForGener04PlannSaisTpsForFormRet += "Pro01.proNoEnregTac = ";
                    szRenvQryForGener04PlannSaisTpsForFormRet += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac, false);
                    break;
                case "TAG":
                    szRenvQryForGener04PlannSaisTpsForFormRet += "Pro01.proNoEnregTag = ";
                    szRenvQryForGener04PlannSaisTpsForFormRet += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag, false);
                    break;
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    szRenvQryForGener04PlannSaisTpsForFormRet += "Pro01.proNoEnregAnp = ";
                    szRenvQryForGener04PlannSaisTpsForFormRet += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp, false);
                    break;
            }

            // The date order becomes the grid's row order, since the loader adds rows in the order
            // they are read.
            szRenvQryForGener04PlannSaisTpsForFormRet += " Order By Pro01.proDate";

            return szRenvQryForGener04PlannSaisTpsForFormRet;
        }
        //---------------
        public void SetTacheCollaborateurEnActiviteSaisieTemps(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg
            , ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bRecalcValorisationArg)
        {
            // Sets the origin's time-entry flag from whether any production line now exists for
            // it, and when bRecalcValorisationArg is true also recomputes the valuation of the
            // mission. It opens and closes its own base, and saves and restores the counter label
            // around its progress text.
            string szChaineForCmd;
            Recordset objRecordset = new Recordset();
            bool bTacheCollaborateurEnActivite;
            LibrariesBdd.ClsValorisationProduction01 objClsValorisationProduction01 = new ClsValorisationProduction01(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            szChaineForCmd = szRenvQryForGener04PlannSaisTpsForForm(ref strPlannCollPriberelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordset, szChaineForCmd, strPlannCollPriberelArg.strArg);
            // The flag is based on what is in the base after the save, not on which rows were
            // edited.
            if (objRecordset.RecordCount > 0)
            {
                // One line is enough to mark the origin as having time entered.
                bTacheCollaborateurEnActivite = true;

                if (bRecalcValorisationArg == true)
                {
                    // The progress label shows the valuation step; the label saved above is
                    // restored at the end of the method.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Calcul de la valorisation");
                    //    Calcul de la valorisation
                    objClsValorisationProduction01.gszCodeEntiteArg = strPlannCollPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                    objClsValorisationProduction01.gszCodeGrpeFacturation = strPlannCollPriberelArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                    // Null code and null production number leave those filters open, so the whole
                    // mission is recomputed.
                    objClsValorisationProduction01.gszCodeDossier = null;
                    // Only the TP category is recomputed, the same code the save uses for its
                    // category lookups.
                    objClsValorisationProduction01.gszCodeCategorie = "TP";
                    objClsValorisationProduction01.gvlNoEnregMis = strPlannCollPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                    objClsValorisationProduction01.gvlNoEnregPro = null;
                    // This date range covers every line of the mission.
                    objClsValorisationProduction01.gvDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(1990, 1, 1);
                    objClsValorisationProduction01.gvDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(2060, 12, 31);
                    szChaineForCmd = objClsValorisationProduction01.szExecProcGILancerValorisationProduction();

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineForCmd, strPlannCollPriberelArg.strArg.strTbaSql, Database.EnumAffDialogException.Yes, Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
            }
            else
            {
                bTacheCollaborateurEnActivite = false;
            }

            // The update is chosen by the same origin codes as the query and the lookups.
            switch (strPlannCollPriberelArg.strPlannSaisTps.szOrigData ?? "")
            {
                case "TAC":
                    szChaineForCmd = "Update TachesCollaborateurs Set tacSaisieTemps = ";
                    // The flag is turned into an integer before being written as an SQL number, so
                    // the column receives a number for both true and false.
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bTacheCollaborateurEnActivite), false);
                    szChaineForCmd += " Where tacNoEnreg = ";
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac, false);
                          break;
                case "TAG":
                    szChaineForCmd = "Update TachesCollaborateursGlobal Set tagSaisieTemps = ";
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bTacheCollaborateurEnActivite), false);
                    szChaineForCmd += " Where tagNoEnreg = ";
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag, false);
                    break;
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    szChaineForCmd = "Update AlertesNonPlanifiees Set anpSaisieTemps = ";
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bTacheCollaborateurEnActivite), false);
                    szChaineForCmd += " Where anpNoEnreg = ";
                    szChaineForCmd += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp, false);
                    break;
            }

            // The origin update runs on the base opened at the start of this method.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szChaineForCmd, strPlannCollPriberelArg.strArg.strTbaSql, Database.EnumAffDialogException.Yes, Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bTacheCollaborateurEnActivite == true)
            {
                // Further processing runs only when the task has at least one time line.
                ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForSaisieTemps(ref strPlannCollPriberelArg);
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // Closes the base this method opened at its start.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

        }
    }
}
