/*
 * Builds tooltip texts for the time and expense entry grid, decides which of that grid's columns
 * are shown, what they are titled and whether the grid is read-only, and widens columns to use
 * leftover space. The constructor keeps the shared ArgumentsDAO and ClassesDAO and builds helper
 * objects from them. RechModeAffichageColumnGridSaisieTemps reads the mode and settings in
 * strPlannCollPriberelArg.strSaisieTemps and writes visibility flags, captions and the read-only
 * flag back into it. WidthColonnesTableauSaisieTemps then reads grdDataGridTP from that same
 * structure and measures only the columns that are currently Visible. Its result therefore depends
 * on the grid's visibility at the moment it is called.
 */
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        /// <summary>
        /// Shared argument and class holders supplied by the caller. The constructor also passes
        /// them to most of the helpers it builds.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The only helper built without the shared holders.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Both arguments are stored before the helpers are created, and each helper except
        /// RazStructTables receives the same two instances. ClassesDAO must not be null, because
        /// szRenvContenuInfoBulleForColumnPrixUnitaireTotal dereferences it.
        /// </summary>
        public SaisieTemps02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region cmdToolTipTextChkIndicateurFM - cmdToolTipTextChkIndicateurFD - cmdToolTipTextChkIndicateurJustifs - cmdToolTipTextForfaitFD
        /// <summary>
        /// Fixed tooltip for the FM indicator column. Each \r\n starts a new tooltip line, and the
        /// last line states that the zone is read-only.
        /// </summary>
        private string szRenvToolTipTextChkIndicateurFM()
        {
            return "Si la zone 'FM'\r\n"
                + "est cochée, des frais de mission \r\n"
                + "(FM/KM) ont été affectés \r\n"
                + "à la ligne de temps.\r\n"
                + "Zone en lecture seule.";
        }
        #endregion

        #region cmdToolTipTextChkIndicateurFM - cmdToolTipTextChkIndicateurFD - cmdToolTipTextChkIndicateurJustifs - cmdToolTipTextForfaitFD
        /// <summary>
        /// Fixed tooltip for the FD indicator column, built the same way as the FM one, including
        /// the read-only line.
        /// </summary>
        private string szRenvToolTipTextChkIndicateurFD()
        {
            return "Si la zone 'FD'\r\n"
                + "est cochée, un ou des frais et \r\n"
                + "débours ont été affectés \r\n"
                + "à la ligne de temps.\r\n"
                + "Zone en lecture seule.";
        }
        #endregion

        #region cmdToolTipTextChkIndicateurFM - cmdToolTipTextChkIndicateurFD - cmdToolTipTextChkIndicateurJustifs - cmdToolTipTextForfaitFD
        /// <summary>
        /// Tooltip for the Justifs column. The read-only line is added only when the argument is
        /// true, so false gives three lines and true gives four.
        /// </summary>
        public string szRenvToolTipTextChkIndicateurJustifs(bool bZoneLectureSeuleArg)
        {
            string szToolTipTextChkIndicateurJustifsLoc = "Clic droit dans la zone 'Justifs'\r\n"
                + "pour gérer les justificatifs\r\n"
                + "des frais de mission.";

            // The appended text begins with \r\n so that the notice appears on its own line.
            if (bZoneLectureSeuleArg)
            {
                szToolTipTextChkIndicateurJustifsLoc = szToolTipTextChkIndicateurJustifsLoc + "\r\nZone en lecture seule.";
            }

            return szToolTipTextChkIndicateurJustifsLoc;
        }
        #endregion

        #region cmdToolTipTextChkIndicateurFM - cmdToolTipTextChkIndicateurFD - cmdToolTipTextChkIndicateurJustifs - cmdToolTipTextForfaitFD
        /// <summary>
        /// Fixed tooltip explaining the PRFO box. It has five lines, and the last says that a line
        /// with PRFO checked is not billable.
        /// </summary>
        private string szRenvToolTipTextForfaitFD()
        {
            return "Si la case à cocher 'PRFO' (prix de revient forfait) est activée en saisie\r\n"
                + "des frais et débours, le forfait indiqué impacte le prix de revient du produit\r\n"
                + "dans les états de performances et le prix de vente dans les éléments de facturation\r\n"
                + "de la mission.\r\n"
                + "La ligne de frais et débours n'est pas facturable si la case à cocher PRFO est activée.";
        }
        #endregion

        #region RenvToolTipTextColumnUnitPxAchat - RenvToolTipTextColumnUnitPxVente
        /// <summary>
        /// Tooltip for the unit and total price columns. The label Non revalor. is wrapped in
        /// apostrophes by ClassesDAO.Library, and Strings.Space(1) adds exactly one space before
        /// the rest of the sentence.
        /// </summary>
        public string szRenvContenuInfoBulleForColumnPrixUnitaireTotal()
        {
            string szInfoBulleForColumnLoc = "Frais et débours : \r\n"
                + $"si la case {ClassesDAO.Library.szEntourerChaineWithApostrophes("Non revalor.")}{Strings.Space(1)}n'est pas cochée, \r\n"
                + "et si les données de valorisation sont \r\n" 
                + "saisies sur le frais et débours sélectionné, \r\n"
                + "les prix moyen et total seront \r\n"
                + "automatiquement renseignés après \r\n"
                + "saisie dans ce tableau du nombre \r\n"
                + "de frais et débours.";

            return szInfoBulleForColumnLoc;
        }
        #endregion

        #region RenvToolTipTextColumnUnitPxAchat - RenvToolTipTextColumnUnitPxVente
        /// <summary>
        /// Fixed three-line tooltip for the unplanned-activity column.
        /// </summary>
        public string szRenvContenuInfoBulleForColumnActiviteNonPrevue()
        {
            string szInfoBulleForColumnLoc = "Activité non prévue : \r\n"
                + "cette case indique, si elle est cochée, \r\n"
                + "que l'activité sélectionnée est non prévue.";

            return szInfoBulleForColumnLoc;
        }
        #endregion

        #region RechModeAffichageColumnGridSaisieTemps
        /// <summary>
        /// Sets the display mode of the grid's columns from strSaisieTemps.enumGridSaisieTemps.
        /// Results are written in place into strPlannCollPriberelArg.strSaisieTemps, and nothing is
        /// returned. Every branch assigns every visibility flag and every caption, so no value left
        /// over from an earlier mode survives a call.
        /// </summary>
        private void RechModeAffichageColumnGridSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                // Time entry: the time-entry flag is set and the expense flag is cleared. The
                // three optional columns follow the three time-entry settings, and the
                // comment-billing command column is always hidden.
                case EnumGridSaisieTemps.Temps:

                    strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll = false;
                    strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll = true;

                    strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible = true;

                    // The setting is copied directly into the visibility flag. The Temps branch
                    // does this three times with different settings.
                    if (strPlannCollPriberelArg.strSaisieTemps.bTesterSaisieColonneActiviteNonPrevueSaisieTemps)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = false;
                    }

                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieForfaitActivite)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = false;
                    }

                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteSaisieTemps)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = false;
                    }

                    strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = true;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = false;

                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite = "Code act.";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite = "Activité";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre = "Libellé";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro = "Temps";

                    break;

                // Expense entry in a tab: the first columns are hidden, so the check at the end of
                // the method also hides the day-number and date columns. The code column follows
                // the expense setting rather than the time-entry setting used by Temps.
                case EnumGridSaisieTemps.FraisDeboursOnglet:

                    strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll = true;
                    strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll = false;

                    strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = false;

                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteFraisDebours)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = false;
                    }

                    // The free-label column is shown only when free labels are allowed for expense
                    // entry. In Temps mode it is always shown.
                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieLibelleLibreSaisieFD)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = false;
                    }

                    // The billing-comment command column depends on bFactActPrevActivation, and
                    // only in the two expense modes.
                    if (strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = false;
                    }

                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite = "Code FD";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite = "Nature";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre = "Libellé";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro = "Nbre";

                    break;

                // Identical to FraisDeboursOnglet except that the first columns stay visible, so a
                // day-number or date column is shown.
                case EnumGridSaisieTemps.FraisDeboursComplet:

                    strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll = true;
                    strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll = false;

                    strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible = true;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = false;

                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteFraisDebours)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = false;
                    }

                    if (strPlannCollPriberelArg.strSaisieTemps.bSaisieLibelleLibreSaisieFD)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = false;
                    }

                    if (strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = true;
                    }
                    else
                    {
                        strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = false;
                    }

                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite = "Code FD";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite = "Nature";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre = "Libellé";
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro = "Nbre";

                    break;

                // No grid: every column flag is cleared and every caption is set to an empty
                // string.
                case EnumGridSaisieTemps.Aucun:

                    strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll = false;
                    strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll = false;

                    strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = false;

                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro = string.Empty;

                    break;

                // Any other enum value is treated exactly like Aucun, so an unexpected mode shows
                // no optional columns.
                default:

                    strPlannCollPriberelArg.strSaisieTemps.bVisibleFDAll = false;
                    strPlannCollPriberelArg.strSaisieTemps.bVisibleTPAll = false;

                    strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnActNonPrevVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible = false;

                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameCodeActivite = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleActivite = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameLibelleLibre = string.Empty;
                    strPlannCollPriberelArg.strSaisieTemps.szColumnNameNombrePro = string.Empty;

                    break;
            }

            // Whenever the first columns are visible, exactly one of the day-number and date
            // columns is shown. For example, Temps with bAfficherCalendCollOnYearFrm true shows
            // the date and hides the day number. FraisDeboursOnglet and Aucun hide both.
            if (strPlannCollPriberelArg.strSaisieTemps.bFirstColumnsVisible)
            {
                if (strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
                {
                    strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible = false;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible = true;
                }
                else
                {
                    strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible = true;
                    strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible = false;
                }
            }
            else
            {
                strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible = false;
                strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible = false;
            }

            // The read-only state depends only on the locked-month flag and is the same in every
            // grid mode.
            if (strPlannCollPriberelArg.strSaisieTemps.bMoisTempsVerrouilleFrm)
            {
                strPlannCollPriberelArg.strSaisieTemps.bReadOnly = true;
            }
            else
            {
                strPlannCollPriberelArg.strSaisieTemps.bReadOnly = false;
            }

            return;
        }
        #endregion

        #region WidthColonnesTableauSaisieTemps
        /// <summary>
        /// Sums the widths of the visible columns of grdDataGridTP, compares the total with the
        /// space available for the current mode, and hands any positive remainder to column 8, or
        /// splits it between columns 8 and 12. Only widening happens here; columns are never
        /// narrowed.
        /// </summary>
        private void WidthColonnesTableauSaisieTemps(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            System.Drawing.Size szSizeScreenLoc;
            int iSpaceResiduelLoc = 0;
            int iWithColumnTotalLoc;
            int iNbColumnVisible;
            DataGridViewColumn columnLoc;
            // Starts true and is cleared only when the columns already fill the available width,
            // or when the mode is not one of the three handled cases.
            bool bCanSubtractWidthColumnLoc = true;
            // The two full-screen modes measure against the primary screen's bounds, not the grid
            // or its window.
            System.Drawing.Rectangle rect = Screen.PrimaryScreen.Bounds;
            szSizeScreenLoc = rect.Size;

            //1) Boucler sur les tableaux des interventions afin de calculer la largeur totale cumulée généralement supérieure à la largeur du tableau:
            iNbColumnVisible = 0;
            iWithColumnTotalLoc = 0;

            int iCptLoc;

            // The loop runs over every column, but only visible ones count toward the total.
            for (iCptLoc = 0; iCptLoc <= strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns.Count - 1; iCptLoc++)
            {
                columnLoc = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[iCptLoc];

                if (columnLoc.Visible)
                {
                    iNbColumnVisible += 1;

                    // Each visible column is counted with 3 extra pixels. For example, visible
                    // widths 100, 150 and 80 give 109 + 159 + 89 = 357.
                    iWithColumnTotalLoc = Convert.ToInt32(iWithColumnTotalLoc + columnLoc.Width + 3);
                }
            }

            //2) Boucler sur les tableaux des interventions afin de modifier la largeur des colonnes quand l'espace est non utilisé:
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {

                case EnumGridSaisieTemps.FraisDeboursOnglet:

                    // In the tab mode the reference is the grid's own width less a 25-pixel
                    // margin. For example, a grid 800 wide with a total of 357 leaves 418.
                    iSpaceResiduelLoc = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Size.Width - iWithColumnTotalLoc - 25;

                    // When the total reaches the grid width, widening is blocked. In that case the
                    // residual is also -25 or less, so the later check would refuse it as well.
                    if (iWithColumnTotalLoc < strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Size.Width)
                    {
                    }
                    else
                    {
                        bCanSubtractWidthColumnLoc = false;
                    }

                    break;

                case EnumGridSaisieTemps.Temps:
                case EnumGridSaisieTemps.FraisDeboursComplet:

                    // The full-screen modes use the screen width less 50. For example, a 1920-wide
                    // screen with a total of 1500 leaves 370.
                    iSpaceResiduelLoc = szSizeScreenLoc.Width - iWithColumnTotalLoc - 50;

                    if (iWithColumnTotalLoc < szSizeScreenLoc.Width)
                    {
                    }
                    else
                    {
                        bCanSubtractWidthColumnLoc = false;
                    }

                    break;

                default:

                    // Aucun and any other mode leave all widths unchanged.
                    bCanSubtractWidthColumnLoc = false;

                    break;
            }

            // Both conditions must hold. A total that is below the reference but within the 25- or
            // 50-pixel margin gives a residual of zero or less, and nothing changes. When the
            // widened columns are visible, a second call right after the first finds a residual of
            // about zero, so widths do not keep growing.
            if ((bCanSubtractWidthColumnLoc) && (iSpaceResiduelLoc > 0))
            {
                // On ajoute largeur LibelleLibre et libNature:
                if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[12].Visible)
                {
                    // Column 8 gets 40% and column 12 gets 60%, each rounded separately by
                    // Convert.ToInt32. For example, a residual of 101 gives 40.4, rounded to 40,
                    // and 60.6, rounded to 61, which adds up to 101.
                    columnLoc = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[8];
                    columnLoc.Width = System.Convert.ToInt32(columnLoc.Width + (iSpaceResiduelLoc * 0.4));

                    columnLoc = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[12];
                    columnLoc.Width = System.Convert.ToInt32(columnLoc.Width + (iSpaceResiduelLoc * 0.6));
                }
                else
                {
                    // With column 12 hidden, column 8 takes the whole residual. For example, a
                    // residual of 370 makes it 370 pixels wider.
                    columnLoc = strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Columns[8];
                    columnLoc.Width = System.Convert.ToInt32(columnLoc.Width + iSpaceResiduelLoc);
                }
            }
        }
        #endregion
    }
}
