/*
 * Validates and saves one row of a time or expense entry grid, and fills that row's fields from
 * product and mission choices. bTesterOneLineForForSaisieTemps is the main path. It loads the grid
 * row into strPlannCollPriberelArg.strOneLineSaisieTemps and runs the ordered checks in
 * bTesterDatasSaisieTempsGrid when the row changed or was never saved. It then opens the database,
 * saves the row, refreshes hour totals on the time grid, marks New values as old and writes the
 * row back. All methods share state through the ref structure strPlannCollPriberelArg, chiefly its
 * current line and its strSaisieTemps form state. The activity and mission helpers end by
 * recomputing the line's unplanned-activity flag with count queries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. Every block is guarded
        /// by functionReturnValue, so once one check fails the later ones are skipped. A failure
        /// shows its message through DialogMess with a fixed title, returns false and stores a zone
        /// number in strSaisieTemps.lNoZoneInError for the caller. For example, a row with a
        /// dossier but an empty mission label fails at the mission check with zone 4, and the
        /// millésime is never tested. Only a row that passes every field check reaches the invoiced
        /// or locked-month test at the end.
        /// </summary>
        private bool bTesterDatasSaisieTempsGrid(
            ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg,
            bool bDialogMessArg)
        {
            bool functionReturnValue = default;
            string szDialogMessCommonTitle;
            // Starting at true lets the first block run; each later block runs only while every
            // earlier check has passed.
            functionReturnValue = true;
            if (functionReturnValue)
            {
                // A null date fails. The zone number depends on the form state: 2 when
                // bAfficherCalendCollOnYearFrm is set, otherwise 1.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineSaisieTempsArg.vDateNew))
                {
                    szDialogMessCommonTitle = "La date ne peut être nulle.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;

                    if (strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 2;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 1;
                    }
                }
            }

            if (functionReturnValue)
            {
                // Both the dossier code and its label must be non-empty after null-to-empty
                // conversion; if either is missing the row fails with zone 3.
                if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeDossierNew) == "") ||
                         (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleDossierNew) == ""))
                {
                    szDialogMessCommonTitle = "Sélectionner un dossier.";

                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 3;
                }
            }

            if (functionReturnValue)
            {
                // Only the mission label is tested here; the mission record number is checked
                // separately further down.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleMissionNew) == "")
                {
                    szDialogMessCommonTitle = "Sélectionner une mission.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 4;
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeMillesimeNew) == "")
                {
                    szDialogMessCommonTitle = "Sélectionner un millésime.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 5;
                }
            }

            if (functionReturnValue)
            {
                // A label alone is not enough: a null or zero mission record number also fails. It
                // reuses zone 4, the same zone as the mission label check, so the same field is
                // flagged.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineSaisieTempsArg.vlNoEnregMisNew) == 0)
                {
                    szDialogMessCommonTitle = "La mission n'";

                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleMissionNew) == "")
                    {
                        szDialogMessCommonTitle += "est pas sélectionnée.";
                    }
                    else
                    {
                        szDialogMessCommonTitle += "existe pas.";
                    }

                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 4;
                }
            }

            if (functionReturnValue)
            {
                // An empty activity code or label fails with zone 8. The noun in the message
                // depends on the grid kind. For Aucun nothing is appended, which gives
                // "Sélectionner ." with no noun.
                if ((ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszCodeActiviteNew) == "") ||
                         (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleActiviteNew) == ""))
                {
                    szDialogMessCommonTitle = "Sélectionner ";

                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case ConstantsTypes.EnumGridSaisieTemps.Temps:
                            szDialogMessCommonTitle += "une activité";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet:
                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet:
                            szDialogMessCommonTitle += "un frais et débours";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.Aucun:
                            break;
                    }

                    szDialogMessCommonTitle += ".";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 8;
                }
            }

            if (functionReturnValue)
            {
                // On a forfait line the quantity is required: a checked Forfait box with a null or
                // zero quantity fails with zone 11.
                if (ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitActiviteNew) 
                    && ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew)== 0)
                {
                    szDialogMessCommonTitle = "Si la zone 'Forfait' est cochée, ";
                    szDialogMessCommonTitle += "la zone 'Quantité' doit être ";
                    szDialogMessCommonTitle += "renseignée.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 11;
                }
            }

            if (functionReturnValue)
            {
                // The free label must be filled. The three grid kinds name the column "Libellé" in
                // the message, and any other kind leaves the quotes empty.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleLigneLibreNew) == "")
                {
                    string szColumnHeaderText;
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case ConstantsTypes.EnumGridSaisieTemps.Temps:
                            szColumnHeaderText = "Libellé";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet:
                            szColumnHeaderText = "Libellé";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet:
                            szColumnHeaderText = "Libellé";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.Aucun:
                            szColumnHeaderText = "";
                            break;
                        default:
                            szColumnHeaderText = "";
                            break;
                    }
                    szDialogMessCommonTitle = "La zone '" + szColumnHeaderText + "' doit être renseignée.";

                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 12;
                }
            }

            if (functionReturnValue)
            {
                // Zero or null hours fail only when Forfait is unchecked. A forfait line may have
                // zero hours because its quantity was already required above. Failure uses zone
                // 16.
                if ((ClassesDAO.CopyLibrary.lfNullZero(strOneLineSaisieTempsArg.vlfNbreHeuresNew) == 0) &&
                    (!ClassesDAO.Library.bNullBoolean(strOneLineSaisieTempsArg.bChkForfaitActiviteNew)))
                {
                    string szNbreDesc;
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case ConstantsTypes.EnumGridSaisieTemps.Temps:
                            szNbreDesc = " d'heures ";
                            break;
                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet:
                        case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet:
                            szNbreDesc = " de frais et débours ";
                            break;

                        case ConstantsTypes.EnumGridSaisieTemps.Aucun:
                            szNbreDesc = "";
                            break;
                        default:
                            szNbreDesc = "";
                            break;
                    }

                    szDialogMessCommonTitle = "Le nombre" + szNbreDesc + "n'est pas saisi.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szDialogMessCommonTitle, "Sage Gestion Cabinet Experts");
                    functionReturnValue = false;
                    strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError = 16;
                }
            }

            if (functionReturnValue)
            {
                // Last check, reached only when every field check passed. It always passes the
                // Temps category and no dialog flag of its own besides bDialogMessArg, and its
                // result becomes the method's return value.
                functionReturnValue = bTesteLigneFactureeMoisVerrouilleSaisieTemps(
                    ref strPlannCollPriberelArg,
                    ConstantsTypes.EnumCategForLigFactSaisTps.Temps,
                    lRowIndexArg,
                    false,
                    bDialogMessArg);
            }

            return functionReturnValue;

        }

        /// <summary>
        /// Sums proNombre over the rows selected by the query tail that
        /// szRenvEndOfQrySelectForSaisieTemps builds for the given date, and stores the total in
        /// strSaisieTemps.vlfSumNbreHeures. Each call overwrites that field, so a caller must read
        /// it before calling again. bTesterOneLineForForSaisieTemps calls it with the line's date
        /// for the day total, then with null for the total shown in lblTotalHeuresTP.
        /// </summary>
        private void RechNbreTotHeuresOnOneDay(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg,
            DateTime? vDateRechOneDayArg)
        {
            string szField01, szRequest;
            Recordset recRecordsetADO;
            double? vlfSumNbreHeuresRech;

            recRecordsetADO = new Recordset();
            // Stays 0 when the query returns no row, so the stored total is never left over from
            // an earlier call.
            vlfSumNbreHeuresRech = 0;
            szField01 = "SumProNombre0001";
            // The alias lets the sum be read back by name. Space(1) separates the select list from
            // the appended From/Where tail.
            szRequest = "Select Sum(proNombre) As " + szField01 + Strings.Space(1);
            szRequest += szRenvEndOfQrySelectForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, false, vDateRechOneDayArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(recRecordsetADO, szRequest, strPlannCollPriberelArg.strArg);

            if (recRecordsetADO.RecordCount > 0)
            {
                recRecordsetADO.MoveFirst();
                // The single aggregate row is read through the alias with the null-aware reader
                // from LibraryBdd.
                vlfSumNbreHeuresRech = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(recRecordsetADO, szField01);
            }

            recRecordsetADO.Close();
            strPlannCollPriberelArg.strSaisieTemps.vlfSumNbreHeures = vlfSumNbreHeuresRech;

        }

        /// <summary>
        /// Entry point for one grid row, returning whether it passed. When the row is unchanged and
        /// already has a record number, nothing is checked or saved and it returns true. Otherwise
        /// it returns the result of bTesterDatasSaisieTempsGrid; the save, total refresh and
        /// write-back happen only when that result is true. bDialogMessArg is passed through to the
        /// checks, which is how bCellValidatingActivite runs it with false.
        /// </summary>
        public bool bTesterOneLineForForSaisieTemps(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg,
            bool bDialogMessArg,
            ConstantsTypes.EnumSetColumnSaisieTemps enumSetColumnSaisieTempsArg)
        {
            bool bFunctionReturnValue = false;
            bool bMustRunNextPart = false;

            bFunctionReturnValue = true;
            // The row must be copied into the shared line structure first, because every later
            // step reads and writes strPlannCollPriberelArg.strOneLineSaisieTemps rather than the
            // grid cells.
            TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            SetCommonValuesLineTempsToLineForFD(ref strPlannCollPriberelArg, lRowIndexArg, true);

            // Values edited in form fields outside the grid, the billing comment or the place, are
            // copied into the line before change detection so that the edit counts as a
            // modification.
            switch (enumSetColumnSaisieTempsArg)
            {
                case ConstantsTypes.EnumSetColumnSaisieTemps.CommentaireFacturation:
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszCommentaireFacturationNew =
                            strPlannCollPriberelArg.strSaisieTemps.vszCommentaireFacturationFrm;
                    break;

                case ConstantsTypes.EnumSetColumnSaisieTemps.Lieu:
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszLieuForFMKMNew = strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm;
                    break;
            }

            // A row runs the check-and-save part if it was modified, or if its record number is
            // null or zero. A new row is therefore saved even when nothing differs from its
            // initial values.
            if (bLigneModifieeForSaisieTempsDataGrid(ref strPlannCollPriberelArg.strOneLineSaisieTemps))
            {
                bMustRunNextPart = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPro) == 0)
            {
                bMustRunNextPart = true;
            }

            if (bMustRunNextPart)
            {
                bFunctionReturnValue = bTesterDatasSaisieTempsGrid(strPlannCollPriberelArg.strOneLineSaisieTemps, ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, bDialogMessArg);

                if (bFunctionReturnValue)
                {
                    // The database is opened only after validation succeeds, and it is closed at
                    // the end of this block after the row is written back to the grid.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
                    EnregOneLineForSaisieTemps01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);

                    // Hour totals are refreshed only on the time grid; expense grids skip both
                    // queries.
                    if (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps == ConstantsTypes.EnumGridSaisieTemps.Temps)
                    {
                        RechNbreTotHeuresOnOneDay(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, strPlannCollPriberelArg.strOneLineSaisieTemps.vDateNew);
                        // This must be copied before the second call, because that call overwrites
                        // vlfSumNbreHeures with the wider total.
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vlfCumulHeures = strPlannCollPriberelArg.strSaisieTemps.vlfSumNbreHeures;
                        RechNbreTotHeuresOnOneDay(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, null);
                        // The wider total is shown in the label, with null read as 0 and formatted
                        // to 2 decimals.
                        strPlannCollPriberelArg.strSaisieTemps.lblTotalHeuresTP.Text =
                            ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strSaisieTemps.vlfSumNbreHeures), true, true, 2, null);
                    }

                    // New values become the old values, so the next
                    // bLigneModifieeForSaisieTempsDataGrid call sees this row as unchanged until
                    // it is edited again.
                    SetNewValuesToOldValuesOnStruOneLineSaisieTemps(ref strPlannCollPriberelArg.strOneLineSaisieTemps);
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                }
            }

            return bFunctionReturnValue;
        }

        /// <summary>
        /// Fills the place from the dossier's city only when the line's place is null or empty, so
        /// a place already entered is kept.
        /// </summary>
        private void SetRensLieuForSaisieTemps(ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, string szVilleFromDossierArg)
        {
            if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLieuForFMKMNew) == "")
            {
                strOneLineSaisieTempsArg.vszLieuForFMKMNew = szVilleFromDossierArg;
            }
        }

        /// <summary>
        /// Writes the same label and code to both New and Pcdt. Pcdt is the value the cell handlers
        /// restore when a later choice is cancelled, so after this call a cancel goes back to this
        /// dossier.
        /// </summary>
        private void SetRensLibelleDossierNewAndPcdt(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            string szLibelleArg,
            string szCodeDossierArg)
        {
            strOneLineSaisieTempsArg.vszLibelleDossierNew = szLibelleArg;
            strOneLineSaisieTempsArg.vszLibelleDossierPcdt = szLibelleArg;
            strOneLineSaisieTempsArg.vszCodeDossierNew = szCodeDossierArg;
            strOneLineSaisieTempsArg.vszCodeDossierPcdt = szCodeDossierArg;
        }

        private void SetRensLibelleMissionNewAndPcdt(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            string szLibelleArg,
            int? vlNoEnregMisArg)
        {
            strOneLineSaisieTempsArg.vszLibelleMissionNew = szLibelleArg;
            strOneLineSaisieTempsArg.vszLibelleMissionPcdt = szLibelleArg;
            strOneLineSaisieTempsArg.vlNoEnregMisNew = vlNoEnregMisArg;
            strOneLineSaisieTempsArg.vlNoEnregMisPcdt = vlNoEnregMisArg;
        }

        /// <summary>
        /// Sets the millésime code pair, and also sets the New and Pcdt mission record number pair
        /// from vlNoEnregMisArg.
        /// </summary>
        private void SetRensCodeMillesimeNewAndPcdt(
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            string szLibelleArg,
            int? vlNoEnregMisArg)
        {
            strOneLineSaisieTempsArg.vszCodeMillesimeNew = szLibelleArg;
            strOneLineSaisieTempsArg.vszCodeMillesimePcdt = szLibelleArg;
            strOneLineSaisieTempsArg.vlNoEnregMisNew = vlNoEnregMisArg;
            strOneLineSaisieTempsArg.vlNoEnregMisPcdt = vlNoEnregMisArg;
        }

        /// <summary>
        /// Copies the chosen product into the line. The label, code and record number go to both
        /// New and Pcdt, while the auxiliary account and analytic section are set once. The free
        /// label takes the product label only when it is empty, so text the user typed is kept. The
        /// final call reads strPlannCollPriberelArg.strOneLineSaisieTemps; bCellValidatingActivite
        /// passes that same line as strOneLineSaisieTempsArg, so the flag check sees the new
        /// product number.
        /// </summary>
        private void SetRensLibelleActiviteNewAndPcdt(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            Tables.TableProduits strPrdArg)
        {
            strOneLineSaisieTempsArg.vszLibelleActiviteNew = strPrdArg.vszPrdLibelleProduit;
            strOneLineSaisieTempsArg.vszLibelleActivitePcdt = strPrdArg.vszPrdLibelleProduit;
            strOneLineSaisieTempsArg.vszCodeActiviteNew = strPrdArg.vszPrdCodeProduit;
            strOneLineSaisieTempsArg.vszCodeActivitePcdt = strPrdArg.vszPrdCodeProduit;
            strOneLineSaisieTempsArg.vlNoEnregPrdNew = strPrdArg.vlPrdNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregPrdPcdt = strPrdArg.vlPrdNoEnreg;
            strOneLineSaisieTempsArg.vszCompteAuxiliaire = strPrdArg.vszPrdCompte;
            strOneLineSaisieTempsArg.vszSectionAnalytique = strPrdArg.vszPrdCodeSectionAnalytique;

            if (ClassesDAO.CopyLibrary.szNullVide(strOneLineSaisieTempsArg.vszLibelleLigneLibreNew) == "")
            {
                strOneLineSaisieTempsArg.vszLibelleLigneLibreNew = strPrdArg.vszPrdLibelleProduit;
            }

            TesterSiActiviteNonPrevueSaisieTemps(ref strPlannCollPriberelArg);

        }

        /// <summary>
        /// Sets bChkActNonPrevNew on the current line. The flag is assigned on every call, so an
        /// earlier true is cleared when the mission or product number is null or zero.
        /// </summary>
        private void TesterSiActiviteNonPrevueSaisieTemps(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szNomFieldCount, szRequest, szRequestBis;
            bool bIsActiviteNonPrevue;
            int lNbreRows = 0;

            bIsActiviteNonPrevue = false;
            szNomFieldCount = "NbrePrdMis002";

            // Both record numbers must be non-zero; otherwise no query runs and the flag is set to
            // false.
            if ((ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew) != 0) &&
                    (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdNew) != 0))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
                szRequest = "Select Count(*) As " + szNomFieldCount;
                // The view name depends on bFactActPrevActivation, so the same mission can give
                // different counts depending on that form setting.
                szRequest += " From " + ClassesDAO.Produits03.szRenvViewNameForSaisieAssisteeTP(strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation);
                szRequest += " Where NoEnregMis001 = ";
                szRequest += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew, false);
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szRequest, szNomFieldCount, ref lNbreRows);

                // A mission with no rows in the view never marks an activity as unplanned. Only
                // when the mission has rows does the second count test the product. For example,
                // if 5 rows exist for the mission and none has this product, the second count is 0
                // and the flag becomes true.
                if (lNbreRows > 0)
                {
                    // The second query extends the first one, so it keeps the same view and
                    // mission filter and adds the product. lNbreRows is reused to hold the new
                    // count.
                    szRequestBis = szRequest + " And NoEnregPrd001 = ";
                    szRequestBis += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdNew, false);
                    ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szRequestBis, szNomFieldCount, ref lNbreRows);

                    if (lNbreRows == 0)
                    {
                        bIsActiviteNonPrevue = true;
                    }
                }

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }
            strPlannCollPriberelArg.strOneLineSaisieTemps.bChkActNonPrevNew = bIsActiviteNonPrevue;
        }

        /// <summary>
        /// Resolves the activity typed into the code or label cell through the product chooser and
        /// returns whether the row may move on. When a different product record is chosen and
        /// validated, the product is applied, the row is redrawn and saved without dialogs, and it
        /// returns true. When that choice is not validated, code, label and product number revert
        /// to Pcdt and it returns false. When only the label text changed, the label reverts and it
        /// returns false. When nothing changed, it returns true.
        /// </summary>
        private bool bCellValidatingActivite(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg,
            int lRowIndexArg,
            int lColumnIndexArg,
            ConstantsTypes.EnumEventOnCellDtg enumEventOnCellDtgArg)
        {
            bool bFunReturnValue = false;
            ProduitsCategorie.ClsChoixProduit02 clsChoixProduit01;

            clsChoixProduit01 = new ProduitsCategorie.ClsChoixProduit02(ArgumentsDAO, ClassesDAO);
            bFunReturnValue = false;
            clsChoixProduit01.gbWithProduitNullVpdFrm = false;
            clsChoixProduit01.gbChoixProduitObligatoireVpdFrm = true;
            // The previous product number and the previous code or label let the chooser tell a
            // real change from re-entering the same value.
            clsChoixProduit01.gvlNoEnregPrdPcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdPcdt;

            // Column 7 passes the typed value as a code and column 8 as a label. For any other
            // column the typed text and the input mode are not set here.
            switch (lColumnIndexArg)
            {
                case 7:
                    clsChoixProduit01.gszCodeOrLibelleProduitPcdt =
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeActivitePcdt;
                    DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(
                        enumEventOnCellDtgArg, ref clsChoixProduit01.gszCodeOrLibelleProduitSaisi, strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeActiviteNew);
                    clsChoixProduit01.gEnumCodeProduitSaisieVpdFrm = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
                    break;
                case 8:
                    clsChoixProduit01.gszCodeOrLibelleProduitPcdt =
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActivitePcdt;
                    DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(
                        enumEventOnCellDtgArg, ref clsChoixProduit01.gszCodeOrLibelleProduitSaisi, strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActiviteNew);
                    clsChoixProduit01.gEnumCodeProduitSaisieVpdFrm = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
                    break;
            }
            // The grid kind selects the product family flag and the entry mode. Assisted entry and
            // the planned-activity option follow the form settings only on the time grid and are
            // forced off on both expense grids. Aucun leaves the chooser's defaults.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case ConstantsTypes.EnumGridSaisieTemps.Temps:
                    clsChoixProduit01.gClsSelProd01VpdFrm.gbSelProdTP = true;
                    clsChoixProduit01.gEnumSaisieColumnCodeActiviteVpdFrm = ConstantsTypes.EnumSaisieCodeActivite.SaisieTemps;
                    clsChoixProduit01.gbSaisieAssisteeActiviteVpdFrm =
                        strPlannCollPriberelArg.strSaisieTemps.bSaisieAssisteeSaisieTemps;
                    clsChoixProduit01.gbFactActPrevActivationVpdFrm =
                        strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation;
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet:
                    clsChoixProduit01.gClsSelProd01VpdFrm.gbSelProdFD = true;
                    clsChoixProduit01.gEnumSaisieColumnCodeActiviteVpdFrm = ConstantsTypes.EnumSaisieCodeActivite.FraisEtDebours;
                    clsChoixProduit01.gbSaisieAssisteeActiviteVpdFrm = false;
                    clsChoixProduit01.gbFactActPrevActivationVpdFrm = false;
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet:
                    clsChoixProduit01.gClsSelProd01VpdFrm.gbSelProdFD = true;
                    clsChoixProduit01.gEnumSaisieColumnCodeActiviteVpdFrm = ConstantsTypes.EnumSaisieCodeActivite.FraisEtDebours;
                    clsChoixProduit01.gbSaisieAssisteeActiviteVpdFrm = false;
                    clsChoixProduit01.gbFactActPrevActivationVpdFrm = false;
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.Aucun:
                    break;
            }
            clsChoixProduit01.gviChoixLettreMissionVpdFrm = 3;
            clsChoixProduit01.gviChoixVerrouProduitVpdFrm = 1;
            // The line's current mission number is passed so the chooser works within that
            // mission.
            clsChoixProduit01.gvlNoEnregMisVpdFrm = strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregMisNew;
            clsChoixProduit01.AfterCellValidatedLibelleProduitOnGrid();

            if (clsChoixProduit01.gbModificationNoEnregOnCell)
            {
                if (!clsChoixProduit01.gbValiderResFrm)
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeActiviteNew =
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vszCodeActivitePcdt;

                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActiviteNew =
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActivitePcdt;
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdNew =
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vlNoEnregPrdPcdt;
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
                else
                {
                    // Applies the chosen product to both New and Pcdt, then redraws the row so the
                    // grid shows it.
                    SetRensLibelleActiviteNewAndPcdt(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, clsChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd);
                    TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                    // The save runs without dialogs, and its result is not used: this branch
                    // returns true even if the row fails validation.
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, ConstantsTypes.EnumSetColumnSaisieTemps.Aucun);
                    bFunReturnValue = true;
                }
            }
            else if (clsChoixProduit01.gbModificationLibelleOnCell)
            {
                // Only the label is restored here, and the product number is left unchanged.
                strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActiviteNew =
                    strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleActivitePcdt;
                TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
            }
            else
            {
                bFunReturnValue = true;
            }

            return bFunReturnValue;
        }

        /// <summary>
        /// Prepares the mission chooser and the billing rights object from the current line. The
        /// chooser's previous results are reset first, then the selection options are set to fixed
        /// values. The current entity context is cleared and the line's entity, group, dossier and
        /// mission record numbers are passed as the starting selection. Rights are checked in
        /// billing mode for the current user's id taken from strArg.
        /// </summary>
        private void RensClsChoixMissionVpd01(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            ref Missions.ClsChoixMissionVpd01 clsChoixMissionVpd01Arg,
            ref Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationArg)
        {
            clsChoixMissionVpd01Arg.RazElementsForResultat();
            clsChoixMissionVpd01Arg.gbChoixMissionObligatoireVpdFrm = true;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionVerrouFacturationVpdFrm = 1;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionClotureFacturationVpdFrm = 1;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            clsChoixMissionVpd01Arg.gviGrpStatutMissionTransfertVpdFrm = 1;

            clsChoixMissionVpd01Arg.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission = ConstantsTypes.EnumChoixDossierWithEntiteAndMission.Autre;
            clsChoixMissionVpd01Arg.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
            clsChoixMissionVpd01Arg.vlNoEnregEntChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew;
            clsChoixMissionVpd01Arg.vlNoEnregGrpChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregGrpNew;
            clsChoixMissionVpd01Arg.vlNoEnregDosChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregDosDossierNew;
            clsChoixMissionVpd01Arg.vlNoEnregMicChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregMicNew;
            clsChoixMissionVpd01Arg.vlNoEnregMisChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregMisNew;
            clsChoixMissionVpd01Arg.vlNoEnregMimChoixMissVpdFrm = strOneLineSaisieTempsArg.vlNoEnregMimNew;
            clsChoixMissionVpd01Arg.bGriserEntite = false;
            clsChoixMissionVpd01Arg.bGriserDossier = false;
            clsDroitsPriberelFacturationArg.gEnumDroitsPriberelFacturationVpdFrm = ConstantsTypes.EnumDroitsPriberelFacturation.Facturation;
            clsDroitsPriberelFacturationArg.gszCodeCollaboDroitsPriberelVpdFrm =
                strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm();
        }

        /// <summary>
        /// Copies the chosen mission's record numbers and codes into the line's New fields only,
        /// leaving Pcdt untouched. It then recomputes the unplanned-activity flag, which reads
        /// strPlannCollPriberelArg.strOneLineSaisieTemps. That flag therefore reflects the new
        /// mission only when the caller passes that same line as strOneLineSaisieTempsArg.
        /// </summary>
        private void SetDatasNewMissionOnStruOneLineSaisieTemps(
            ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg,
            ref Missions.ClsChoixMission01 clsChoixMission01Arg)
        {
            strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew = clsChoixMission01Arg.strDosEntite.vlDosNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregGrpNew = clsChoixMission01Arg.strGrp.vlGrpNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregDosDossierNew = clsChoixMission01Arg.strDosDossier.vlDosNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregMicNew = clsChoixMission01Arg.strMic.vlMicNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregMimNew = clsChoixMission01Arg.strMim.vlMimNoEnreg;
            strOneLineSaisieTempsArg.vlNoEnregMisNew = clsChoixMission01Arg.strMis.vlMisNoEnreg;

            strOneLineSaisieTempsArg.vszCodeEntiteNew = clsChoixMission01Arg.strDosEntite.vszDosCodeDossier;
            strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew = clsChoixMission01Arg.strGrp.vszGrpCodeGroupe;
            strOneLineSaisieTempsArg.vszCodeDossierNew = clsChoixMission01Arg.strDosDossier.vszDosCodeDossier;
            strOneLineSaisieTempsArg.vszCodeMissionNew = clsChoixMission01Arg.strMic.vszMicCodeMission;
            strOneLineSaisieTempsArg.vszLibelleMissionNew = clsChoixMission01Arg.strMic.vszMicLibelleMission;
            strOneLineSaisieTempsArg.vszCodeMillesimeNew = clsChoixMission01Arg.strMim.vszMimCodeMillesime;

            TesterSiActiviteNonPrevueSaisieTemps(ref strPlannCollPriberelArg);
        }
    }
}
