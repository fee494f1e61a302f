/*
 * Adds, deletes and inspects lines of the time-entry grid, with the database checks that gate
 * those actions. Each action reads or writes the shared working line
 * strPlannCollPriberelArg.strOneLineSaisieTemps and moves it to or from a grid row through the
 * Transfert methods. For the FraisDeboursOnglet grid, the time line held in
 * strSaisieTemps.strOneLineSaisieTemps acts as the master line. Its day, dossier, mission and
 * record numbers are copied onto the fees line being added or deleted. Before an add or a delete
 * the code refuses invoiced lines, lines whose master time line is invoiced, and months flagged as
 * locked, and it shows a message for the first refusal it finds. Each lookup helper opens the GI
 * database, queries it and closes it itself, while the delete and valuation statements run on
 * strTbaSql without opening it.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        /// <summary>
        /// Acts only for the FraisDeboursOnglet grid, and other grid types leave the working line
        /// untouched. It copies the day name, day number, date, labels, codes and record numbers of
        /// the master time line into the working line, so a fees line carries its master's dossier
        /// and mission. When bSetValuesOnGridArg is true the result is also written to row
        /// lRowIndexArg. The add path passes false because it writes the whole row itself after
        /// further changes.
        /// </summary>
        private void SetCommonValuesLineTempsToLineForFD(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , Int32 lRowIndexArg
            , bool bSetValuesOnGridArg)
        {
            if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.FraisDeboursOnglet)
            {
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszNomJourNew = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszNomJourNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoJourNew = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoJourNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vDateNew;

                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleDossierNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszLibelleDossierNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleMissionNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszLibelleMissionNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMillesimeNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszCodeMillesimeNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregMisNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosEntiteNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregDosEntiteNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregGrpNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregGrpNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregDosDossierNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregDosDossierNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMicNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregMicNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMimNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregMimNew;

                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszCodeDossierNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeEntiteNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszCodeEntiteNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeGroupeFacturationNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszCodeGroupeFacturationNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeMissionNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszCodeMissionNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew
                    = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vszLieuForFMKMNew;

                // Deletion passes true, so the row that was just read into the working line is
                // rewritten on the grid with the master's values before the checks run.
                if(bSetValuesOnGridArg)
                {
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(
                        ref strPlannCollPriberelArg
                        , ref strPlannCollPriberelArg.strOneLineSaisieTemps
                        , lRowIndexArg);
                }
            }
        }

        /// <summary>
        /// Appends a blank line to the grid and fills it according to the grid type. It returns
        /// false when the current line fails validation, when the master of a fees line is
        /// invoiced, or when the displayed month is locked. On success the new row becomes the
        /// current row, and the current cell is the column chosen for that grid type.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , ref StruGestionSaisieTemps strGestionSaisieTempsArg
            , bool bSetFocusOnDataGridArg)
        {
            DateTime? vDateNew = null;
            DateTime? vDateKept;
            bool bSuccedeed, bRenv, bIfValuesValides;

            // With an empty grid there is nothing to validate, so the add goes straight to the
            // invoice and lock checks.
            if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Count > 0)
            {
                bIfValuesValides = true;
                bRenv = true;

                // The current line is validated only when it is an existing row. A null current
                // row or the placeholder new row skips validation and leaves bRenv true.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow))
                {
                    if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.IsNewRow)
                    {
                        bIfValuesValides = false;
                    }
                }
                else
                {
                    bIfValuesValides = false;
                }

                if (bIfValuesValides == true)
                {
                    // A failing check on the current line blocks the add, so adding never moves
                    // away from an invalid current line.
                    bRenv = bTesterOneLineForForSaisieTemps(
                        ref strPlannCollPriberelArg
                        , ref strGestionSaisieTempsArg
                        , strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index
                        , true
                        , EnumSetColumnSaisieTemps.Aucun);
                }
            }
            else
            {
                bRenv = true;
            }

            if (bRenv == true)
            {
                if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == EnumGridSaisieTemps.FraisDeboursOnglet)
                {
                    // A fees line depends on its master time line, so if that master is already
                    // invoiced, no fees line may be added under it.
                    if (bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruPlannCollPriberel(ref strPlannCollPriberelArg) == true)
                    {
                        String szMessageErrorMsgBoxl;
                        String szMessage;

                        szMessageErrorMsgBoxl = "Ajout impossible.\r\n";

                        szMessage = szRenvFinMessErrLineMaitreFacturee(EnumCategForLigFactSaisTps.FraisDebours);
                        szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                        bRenv = false;
                    }
                }

                if (bRenv == true)
                {
                    // This lock check uses vDateDebutBua, the start of the displayed period,
                    // rather than a line date. It is skipped entirely when
                    // bAfficherCalendCollOnYearFrm is true.
                    if (strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm == false
                        && bRechMoisVerrouillageOneLineTempsWithDate(
                            ref strPlannCollPriberelArg.strArg
                            , strPlannCollPriberelArg.vDateDebutBua) == true)
                    {
                        String szMessageErrorMsgBoxl;
                        String szMessage;

                        szMessageErrorMsgBoxl = "Ajout impossible.\r\n";

                        szMessage = szRenvFinMessErrMoisVerrouille(strPlannCollPriberelArg.vDateDebutBua);
                        szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                        bRenv = false;
                    }
                }
            }

            if (bRenv == true)
            {
                // The working line is reset before any case fills it, so nothing from the
                // previously selected row carries over into the new one except the date kept here.
                vDateKept = strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew;
                strPlannCollPriberelArg.strOneLineSaisieTemps.Initialize();

                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Add();
                // GetLastRow gives the grid's last row, and subtracting one assumes that row is
                // the new-row placeholder, so the added row sits just before it. Example: with
                // data rows 0 to 4 and the placeholder at 5, Rows.Add inserts at 5 and the
                // placeholder moves to 6. lIndexNewRow then becomes 6 - 1 = 5.
                strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.GetLastRow(DataGridViewElementStates.None);
                strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow = strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow - 1;

                switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                {
                    case EnumGridSaisieTemps.Temps:
                        {
                            // A time line gets the day chosen by RechJourForLineTempsAdded, which
                            // sets vDateNew through its ref argument. The day number and day name
                            // are then derived from that date.
                            RechJourForLineTempsAdded(
                                ref strPlannCollPriberelArg
                                , ref strGestionSaisieTempsArg
                                , ref vDateNew);

                            SetDateNoJourNomJourNew(
                                ref strPlannCollPriberelArg.strOneLineSaisieTemps
                                , (DateTime?)vDateNew);
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursOnglet:
                        {
                            // Passing false leaves the grid untouched here; the transfer after the
                            // switch writes the whole line at once.
                            SetCommonValuesLineTempsToLineForFD(
                                ref strPlannCollPriberelArg
                                , strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow
                                , false);
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursComplet:
                        {
                            // A full fees grid reuses the date of the line that was current before
                            // the add. If that date is null it falls back to vDateDebutBua.
                            vDateNew = vDateKept;
                            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateNew))
                            {
                                vDateNew = strPlannCollPriberelArg.vDateDebutBua;
                            }

                            SetDateNoJourNomJourNew(
                                ref strPlannCollPriberelArg.strOneLineSaisieTemps
                                , (DateTime?)vDateNew);

                        }
                        break;
                    // For Aucun the row is still added and transferred with the reset line, and
                    // the focus switch below reports no success.
                    case EnumGridSaisieTemps.Aucun:
                        break;
                }

                // The old values are aligned with the new ones just set, before the line is
                // written to the row at lIndexNewRow.
                SetNewValuesToOldValuesOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps);

                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(
                    ref strPlannCollPriberelArg
                    , ref strPlannCollPriberelArg.strOneLineSaisieTemps
                    , strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow);

                // Picks the column that receives focus. Time and full fees grids use column 2 when
                // the year calendar is shown and column 1 otherwise, and the fees tab uses column
                // 6.
                switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                {
                    case EnumGridSaisieTemps.Temps:
                    case EnumGridSaisieTemps.FraisDeboursComplet:
                        {
                            bSuccedeed = true;
                            if (strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm == true)
                            {
                                strPlannCollPriberelArg.strSaisieTemps.lIndexNewColumn = 2;
                            }
                            else
                            {
                                strPlannCollPriberelArg.strSaisieTemps.lIndexNewColumn = 1;
                            }
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursOnglet:
                        {
                            bSuccedeed = true;
                            strPlannCollPriberelArg.strSaisieTemps.lIndexNewColumn = 6;
                        }
                        break;
                    // Any other grid type, such as Aucun, keeps the added row but selects no cell.
                    default:
                        {
                            bSuccedeed = false;
                        }
                        break;
                }

                if (bSuccedeed == true)
                {
                    DataGridView01.SetCurrentRowAndCurrentCell(
                        ref strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP
                        , strPlannCollPriberelArg.strSaisieTemps.lIndexNewRow
                        , strPlannCollPriberelArg.strSaisieTemps.lIndexNewColumn
                        , bSetFocusOnDataGridArg);
                }
            }

            // bRenv reports only whether the add went through; a grid type with no focus column
            // still returns true here.
            return bRenv;
        }

        /// <summary>
        /// Builds and runs the procGISupprimerUneLigneProduction call. Its arguments are the
        /// working line's vlNoEnregPro followed by three booleans converted to integers, in the
        /// order true, false, true. It opens no connection, so the caller opens the GI database
        /// around it, and both exception options are set to No.
        /// </summary>
        private void SupprOneLigneTempsInProductionForSaisieTemps(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , ref StruGestionSaisieTemps strGestionSaisieTempsArg
            , Int32? vlNoEnregProArg)
        {
            String szSQL = "EXECUTE procGISupprimerUneLigneProduction ";
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro, true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
            szSQL = szSQL + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                szSQL
                , strPlannCollPriberelArg.strArg.strTbaSql
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Returns the lock flag of the Verrouillage row that matches the month of vDateArg. A
        /// month with no matching row counts as unlocked, so the result stays false. The method
        /// opens and closes the GI database itself.
        /// </summary>
        private bool bRechMoisVerrouillageOneLineTempsWithDate(
            ref StruArg strArgArg
            , DateTime? vDateArg)
        {
            TableVerrouillage strTableVerrouillage = new TableVerrouillage();
            bool bRenv = false;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strArgArg
                , 3
                , EnumBaseOpened.BaseGI
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The lookup key is the value that vRechDateFinMois derives from the date, so
            // different days of one month look up the same row.
            strTableVerrouillage.vVerMoisTemps = ClassesDAO.CopyLibrary.vRechDateFinMois(vDateArg);

            if (ClassesDAO.RechEnregTables.bRechEnregTableVerrouillage(
                strArgArg, strTableVerrouillage) == true)
            {
                // The stored integer flag is converted to a bool only when a row was found.
                bRenv = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableVerrouillage.viVerVerrouille);

            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            return bRenv;
        }

        /// <summary>
        /// Counts production rows with a non-zero proNoEnregLfa that are either the given line
        /// itself or rows linked to it through proNoEnregProTP. Any count above zero returns true.
        /// </summary>
        private bool bRechIfLineLieeLigneTempsFacturee(
            ref StruArg strArgArg
            , Int32? vlNoEnregProArg)
        {
            bool bRenv;

            String szAliasCountgWithWhereCrit;
            String szAliasCounting;
            // lNbreEnreg starts at 0, so if the count lookup leaves it unchanged the line is
            // treated as not invoiced.
            Int32 lNbreEnreg = 0;

            szAliasCounting = "NbrePrdMis002";
            szAliasCountgWithWhereCrit = "Select Count(*) As " + szAliasCounting;
            // IsNull turns a missing invoice link into 0, so lines without a link compare like
            // uninvoiced ones.
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + " From Production Where IsNull(proNoEnregLfa, 0) <> ";
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + " And (proNoEnregProTP = ";
            // The same record number is compared with proNoEnregProTP and with proNoEnreg. For a
            // record number of 42, both the line numbered 42 and every line attached to 42 are
            // counted.
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregProArg, false);
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + " Or proNoEnreg = ";
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregProArg, false);
            szAliasCountgWithWhereCrit = szAliasCountgWithWhereCrit + ")";

            // The method opens its own GI connection and closes it before returning, so the delete
            // path calls it before opening the connection for the delete.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strArgArg
                , 3
                , EnumBaseOpened.BaseGI
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumEndPrgException.No);

            ClassesDAO.RechEnregTables.bRechCountEnregInTable(
                strArgArg
                , szAliasCountgWithWhereCrit
                , szAliasCounting
                , ref lNbreEnreg);

            if (lNbreEnreg > 0)
            {
                bRenv = true;
            }
            else
            {
                bRenv = false;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            return bRenv;
        }

        /// <summary>
        /// Loads the production row with the given record number and reports whether its invoice
        /// link vlProNoEnregLfa is non-zero. lNullZero makes a null link count as not invoiced.
        /// </summary>
        private bool bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruArg(
            ref StruArg strArgArg
            , Int32? vlNoEnregProArg)
        {
            bool bRenv;

            TableProduction strTableProduction = new TableProduction();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strArgArg
                , 3
                , EnumBaseOpened.BaseGI
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumEndPrgException.No);

            strTableProduction.vlProNoEnreg = vlNoEnregProArg;
            ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(
                strArgArg
                , strTableProduction);

            // The test reads whatever bRechEnregTableProductionWithNoEnreg left in
            // strTableProduction; its boolean result is not checked.
            if (ClassesDAO.CopyLibrary.lNullZero(strTableProduction.vlProNoEnregLfa) != 0)
            {
                bRenv = true;
            }
            else
            {
                bRenv = false;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            return bRenv;
        }

        /// <summary>
        /// Checks the master time line held in strSaisieTemps.strOneLineSaisieTemps rather than the
        /// working line. This is why both adding and deleting a fees line are refused when its
        /// master time line is invoiced.
        /// </summary>
        private bool bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruPlannCollPriberel(
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            return bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruArg(
                ref strPlannCollPriberelArg.strArg
                , strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro);
        }

        /// <summary>
        /// Builds the tail of a locked-month message, which always ends with a period. With a date,
        /// the text gets a space, an opening parenthesis, the month name from szRenvNomMois, a
        /// space, the year and a closing parenthesis. With a null date the text ends right after
        /// the word mois.
        /// </summary>
        private String szRenvFinMessErrMoisVerrouille(DateTime? vDateArg)
        {
            String szRenvFinMessErrMoisVerrouilleRenv;

            szRenvFinMessErrMoisVerrouilleRenv = "La saisie des temps est verrouillée sur le mois";

            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg) == false)
            {
                szRenvFinMessErrMoisVerrouilleRenv = szRenvFinMessErrMoisVerrouilleRenv + " ("
                    + ClassesDAO.Library.szRenvNomMois(vDateArg, true);

                szRenvFinMessErrMoisVerrouilleRenv = szRenvFinMessErrMoisVerrouilleRenv
                    + Strings.Space(1)
                    + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(vDateArg));

                szRenvFinMessErrMoisVerrouilleRenv = szRenvFinMessErrMoisVerrouilleRenv + ")";
            }

            szRenvFinMessErrMoisVerrouilleRenv = szRenvFinMessErrMoisVerrouilleRenv + ".";

            return szRenvFinMessErrMoisVerrouilleRenv;
        }

        /// <summary>
        /// Shows the dossier chooser modally, titled for entity selection, with the group list
        /// disabled. The archive, prospect or devis, and entity choice flags are set to false and
        /// their group values to 1. It returns the chosen dossier code, or an empty string when the
        /// user does not validate.
        /// </summary>
        private String szRenvCodeEntiteVoirCompteClient(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            FrmChoixDossier01 FrmChoixDossier01Obj = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);

            String szRenvCodeEntiteVoirCompteClientRenv = "";

            // Results held by the chooser's helper are reset before the options are set.
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.RazElementsForResultat();

            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = false;
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gviGrpDosArchiveVpdFrm = (Int32?)1;

            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = false;
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gviGrpDosProspProdChoixVpdFrm = (Int32?)1;

            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = false;
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gviGrpDosEntChoixVpdFrm = (Int32?)1;
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gEnumSetTitleToFrmChoixDossier01VpdFrm
                = EnumSetTitleToFrmChoixDossier01.Entite;
            FrmChoixDossier01Obj.clsChoixDossier03VpdFrm.gEnumSetEnableListBoxGroupesDossierVpdFrm
                = EnumSetEnableListBoxGroupesDossier.Disable;

            FrmChoixDossier01Obj.ShowDialog();
            // gszCodeDossier is read only when gbValider is true, so a cancelled dialog yields the
            // empty string set above.
            if (FrmChoixDossier01Obj.gbValider == true)
            {
                szRenvCodeEntiteVoirCompteClientRenv = FrmChoixDossier01Obj.gszCodeDossier;
            }

            return szRenvCodeEntiteVoirCompteClientRenv;
        }

        /// <summary>
        /// Opens the client account view for the current line through a chain of guards, where any
        /// failing guard silently ends the call. The chain needs an existing row that is not the
        /// placeholder, a non-empty dossier code on that row, a non-null vDateFinBua, and an entity
        /// picked in the chooser.
        /// </summary>
        public void VoirCompteClientLigneTempsWithStruOneLineSaisieTemps(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            Boolean bSuccedeed;
            Int32 lIndex_DataGrid;
            String szCodeEntite_VoirCompteClient = "";

            bSuccedeed = true;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow) == true)
            {
                bSuccedeed = false;
            }

            if (bSuccedeed == true)
            {
                if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.IsNewRow == true)
                {
                    bSuccedeed = false;
                }
            }

            if (bSuccedeed == true)
            {
                lIndex_DataGrid = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index;
                // Reads the grid row into the working line, so the dossier code tested next is the
                // one the row currently holds.
                TransfertOneLineOnStruOneLineSaisieTempsDataGrid(
                    ref strPlannCollPriberelArg
                    , ref strPlannCollPriberelArg.strOneLineSaisieTemps
                    , lIndex_DataGrid);
            }

            if (bSuccedeed == true)
            {
                // szNullVide maps null to an empty string, so both null and empty dossier codes
                // stop the chain here.
                if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew) == "")
                {
                    bSuccedeed = false;
                }
            }

            if (bSuccedeed == true)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua) == true)
                {
                    bSuccedeed = false;
                }
            }

            if (bSuccedeed == true)
            {
                szCodeEntite_VoirCompteClient = szRenvCodeEntiteVoirCompteClient(
                    ref strPlannCollPriberelArg
                    , ref strGestionSaisieTempsArg);
                if (ClassesDAO.CopyLibrary.szNullVide(szCodeEntite_VoirCompteClient) == "")
                {
                    bSuccedeed = false;
                }
            }

            if (bSuccedeed == true)
            {
                // The account view receives the chosen entity, the line's dossier code and
                // vDateFinBua.
                ClassesDAO.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs(
                    ref strPlannCollPriberelArg.strArg
                    , szCodeEntite_VoirCompteClient
                    , strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeDossierNew
                    , strPlannCollPriberelArg.vDateFinBua);
            }
        }

        /// <summary>
        /// Deletes the current grid line from the database and from the grid. Before that it runs
        /// checks that depend on the grid type, a locked-month check on the line's own date, and a
        /// Yes/No confirmation. The first check that fails shows its message and stops, and nothing
        /// is deleted until every check passes.
        /// </summary>
        public void SuppressionLigModBudgDetailleWithStruOneLineSaisieTemps(
            ref StruPlannCollPriberel strPlannCollPriberelArg
            , ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            bool bSuccedeed = true;
            Int32 lIndex_DataGrid;
            String szMessageErrorMsgBoxl;
            String sz_ErrorMsgBoxl_Final = "";
            String szMessage;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow) == true)
            {
                bSuccedeed = false;
            }

            if (bSuccedeed == true)
            {
                if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.IsNewRow == true)
                {
                    bSuccedeed = false;
                }
            }

            if (bSuccedeed == true)
            {
                // The row is loaded into the working line first, since every check below reads it.
                lIndex_DataGrid = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index;
                TransfertOneLineOnStruOneLineSaisieTempsDataGrid(
                    ref strPlannCollPriberelArg
                    , ref strPlannCollPriberelArg.strOneLineSaisieTemps
                    , lIndex_DataGrid);

                // For the fees tab this overwrites the loaded line with its master time line's
                // values and writes them back to the row. For other grids it does nothing.
                SetCommonValuesLineTempsToLineForFD(ref strPlannCollPriberelArg, lIndex_DataGrid, true);

                switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                {
                    case EnumGridSaisieTemps.Temps:
                        {
                            // This warning is appended to the confirmation text only for time
                            // lines; the other grid types confirm with the bare question.
                            sz_ErrorMsgBoxl_Final = "\r\nAttention ! Si cette ligne de temps a des frais de mission et/ou ";
                            sz_ErrorMsgBoxl_Final = sz_ErrorMsgBoxl_Final + "des frais et debours qui lui sont rattachés, ceux-ci seront ";
                            sz_ErrorMsgBoxl_Final = sz_ErrorMsgBoxl_Final + "également supprimés.";

                            if (bSuccedeed == true)
                            {
                                // The line's own invoice link is checked in memory first, before
                                // the database query below.
                                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) != 0)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = "Cette ligne de temps est facturée.";
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }
                            if (bSuccedeed == true)
                            {
                                // The query also counts lines attached to this time line through
                                // proNoEnregProTP, so an invoiced attached line blocks deleting
                                // the time line.
                                if (bRechIfLineLieeLigneTempsFacturee(
                                        ref strPlannCollPriberelArg.strArg
                                        , strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro) == true)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = "Cette ligne de temps est facturée ou a une de ses lignes ";
                                    szMessage = szMessage + "FM/KM/FOAC qui est facturée.";
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursOnglet:
                        {
                            if (bSuccedeed == true)
                            {
                                // Fees lines get the same in-memory invoice check. It is followed
                                // by the master-line check instead of the attached-lines query.
                                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) != 0)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = "Cette ligne de frais et débours est facturée.";
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }

                            if (bSuccedeed == true)
                            {
                                // Refuses to delete a fees line whose master time line is
                                // invoiced.
                                if (bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruPlannCollPriberel(ref strPlannCollPriberelArg) == true)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = szRenvFinMessErrLineMaitreFacturee(EnumCategForLigFactSaisTps.FraisDebours);
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursComplet:
                        {
                            if (bSuccedeed == true)
                            {
                                // Same two checks as the fees tab: the line's own invoice link,
                                // then its master time line.
                                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlProNoEnregLfa) != 0)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = "Cette ligne de frais et débours est facturée.";
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }

                            if (bSuccedeed == true)
                            {
                                if (bRechIfLineLigneTPOfLineFDFMKMFactureeWithStruPlannCollPriberel(ref strPlannCollPriberelArg) == true)
                                {
                                    szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                                    szMessage = szRenvFinMessErrLineMaitreFacturee(EnumCategForLigFactSaisTps.FraisDebours);
                                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                                    bSuccedeed = false;
                                }
                            }
                        }
                        break;
                    case EnumGridSaisieTemps.Aucun:
                        break;
                }

                //--- if dates of lines of temps are closed
                if (bSuccedeed == true)
                {
                    // Unlike the add path, which tests vDateDebutBua, this lock check uses the
                    // date of the line being deleted.
                    if (bRechMoisVerrouillageOneLineTempsWithDate(
                        ref strPlannCollPriberelArg.strArg
                        , strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew) == true)
                    {
                        szMessageErrorMsgBoxl = "Suppression impossible.\r\n";

                        szMessage = szRenvFinMessErrMoisVerrouille(strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew);
                        szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + szMessage;

                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts");
                        bSuccedeed = false;
                    }
                }

                if (bSuccedeed == true)
                {
                    szMessageErrorMsgBoxl = "Confirmez-vous la suppression de cette ligne ?";
                    szMessageErrorMsgBoxl = szMessageErrorMsgBoxl + sz_ErrorMsgBoxl_Final;
                    // A false answer from bDialogMess cancels the delete. Yes is passed as the
                    // default button.
                    if (ClassesDAO.Library.bDialogMess(true, szMessageErrorMsgBoxl, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                    {
                        bSuccedeed = false;
                    }
                }

                if (bSuccedeed == true)
                {
                    // The connection is opened here because
                    // SupprOneLigneTempsInProductionForSaisieTemps runs its statement without
                    // opening one. The lookups above have already closed theirs.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                        strPlannCollPriberelArg.strArg
                        , 3
                        , EnumBaseOpened.BaseGI
                        , CalneLia.BillingCore.Database.EnumAffDialogException.No
                        , CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    SupprOneLigneTempsInProductionForSaisieTemps(
                        ref strPlannCollPriberelArg
                        , ref strGestionSaisieTempsArg
                        , strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

                    // The grid row is removed only after the database call. The current row index
                    // still points at the line that was loaded and deleted.
                    strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.RemoveAt(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index);

                    // Totals are recomputed after the removal so they no longer include the
                    // deleted line.
                    AffAndCalcCumulOnGridSaisieTemps(
                        ref strPlannCollPriberelArg
                        , ref strGestionSaisieTempsArg);
                }
            }
        }

        /// <summary>
        /// Runs the production valuation for category KM over a single day. The entity, billing
        /// group, dossier and mission come from strTablesMission, and the production record comes
        /// from vlNoEnregProFMKM. Both the start and end dates are the working line's vDateNew.
        /// ClsValorisationProduction01 builds the SQL, which runs on strTbaSql without this method
        /// opening or closing the connection.
        /// </summary>
        private void ExecuteValorisationKilometre(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            String szSQL;

            var objLancerValorisation = new ClsValorisationProduction01(this.ArgumentsDAO, this.ClassesDAO);
            objLancerValorisation.gszCodeEntiteArg = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosEntite.vszDosCodeDossier;
            objLancerValorisation.gszCodeGrpeFacturation = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strGrp.vszGrpCodeGroupe;
            objLancerValorisation.gszCodeDossier = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strDosDossier.vszDosCodeDossier;
            objLancerValorisation.gszCodeCategorie = "KM";
            objLancerValorisation.gvlNoEnregMis = strPlannCollPriberelArg.strSaisieTemps.strTablesMission.strMis.vlMisNoEnreg;
            objLancerValorisation.gvlNoEnregPro = strPlannCollPriberelArg.strSaisieTemps.vlNoEnregProFMKM;
            objLancerValorisation.gvDateDebut = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vDateNew;
            objLancerValorisation.gvDateFin = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vDateNew;
            szSQL = objLancerValorisation.szExecProcGILancerValorisationProduction();

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                szSQL
                , strPlannCollPriberelArg.strArg.strTbaSql
                , CalneLia.BillingCore.Database.EnumAffDialogException.No
                , CalneLia.BillingCore.Database.EnumEndPrgException.No
                , EnumQUOTED_IDENTIFIER.No);
        }
    }
}
