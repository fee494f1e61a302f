using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Prints the annex and payment-schedule pages of an invoice into the PS output, and corrects
    /// stored instalment amounts so that they add up to the amount due.
    /// </summary>
    public class ImprFact03
    {


        #region CONSTRUCTOR ==============================================================================================================
        /// <summary>
        /// Print context given by the caller and kept for the object's lifetime; the constructor
        /// also reads DatasCopyFilesOdbcVALBEDOR from it to build ExportDossierCoala01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every helper this class calls is reached through this object: the PS writer and mode
        /// tests in ImprFact01, the foreign decimals in ImprFact02, the JSON steps in ImprFact06,
        /// and the rounding, null-handling and recordset helpers. Its members are used without null
        /// checks.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only to reset the two print-line records at the start of each annex or schedule
        /// layout.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }



        /// <summary>
        /// The helper objects are built once here and share the caller's ArgumentsDAO and
        /// ClassesDAO, so every method works on the same database and print context.
        /// </summary>
        public ImprFact03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The two properties are set before the helpers are built, because the constructor
            // calls below read the ArgumentsDAO and ClassesDAO properties, not the parameters.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // RazStructTables is built without arguments, so it holds no link to the print
            // context.
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ReecritAjoutEnreg01 and Devise01 receive the same two objects, so they work on the
            // same context as this class.
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }
        #endregion

        // ------------------------------------METHODES UTILISEES POUR IMPR D'UNE FACTURE ------------------------------------------------------------------


        /// <summary>
        /// imprimerAnnexeFact02
        /// ConstantsTypes.StruImprFactures strImprFacturesArg
        /// </summary>
        private void imprLigneVideAnnexeFactureSql(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // Adds a blank separator line to the annex list. The count and the list must grow
            // together, because the page loop reads up to lNbreLineAnnexeFact entries by index.
            strImprFacturesArg.lNbreLineAnnexeFact = strImprFacturesArg.lNbreLineAnnexeFact + 1;
            ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
            // The label and the local amount string are set to empty strings, so the page printer
            // gets empty slots for this row.
            strOneLineAnnexeFactAux.szLibelleLigne = "";
            strOneLineAnnexeFactAux.szMontantLigne = "";
            // Null amounts make this a blank line. When it is recorded as an annex line,
            // lfNullZero turns them into a 0 amount.
            strOneLineAnnexeFactAux.vlfMontantLigne = null;
            // The foreign amount string is blanked as well. The page printer picks the foreign or
            // the local string depending on the display flag, so both must be empty for the row to
            // print blank in either mode.
            strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = "";
            strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = null;
            // Appended at the end of the list, so the spacer sits exactly at the point in the
            // building order where it is called.
            strImprFacturesArg.strOneLineAnnexeFact.Add(strOneLineAnnexeFactAux);
        }


        /// <summary>
        /// imprimerAnnexeFact08
        /// ConstantsTypes.StruImprFactures strImprFacturesArg
        /// Paramètres retournés : False or True
        /// </summary>
        private bool imprimerUnePageAnnexeEcheancierSql(ref ConstantsTypes.StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Prints one page of two columns. The left column (strOneLineAnnexeFact01) sets how
            // many rows are printed, and the right column is padded with blanks when it is
            // shorter.
            int lIdLine = 0;
            // bEndLoop is set only by the count test at the bottom of the loop, so the body always
            // runs at least once.
            bool bEndLoop;
            string szLibelleArg;
            // Each column's row keeps both amount strings until the currency display flag picks
            // one of them when the slots are filled.
            string szMontantArg;
            string szMontantArgEnDeviseEtrangere;
            string szLibelleArg02;
            string szMontantArg02;
            string szMontantArgEnDeviseEtrangere02;


            // Any exception in the page, including one raised by the PS writer, is caught below,
            // shown and turned into false. Every caller in this class stops on false.
            try
            {
                // lIdLine is one row index for both columns, so row n of the page pairs entry n of
                // column 01 with entry n of column 02.
                lIdLine = 0;
                bEndLoop = false;
                while (!bEndLoop)
                {
                    // The right column is never longer than the left one, since the filler only
                    // moves to column 02 after column 01 holds 16 lines. The left-column bound
                    // check still keeps the read in range.
                    if (lIdLine < (strImprFacturesArg.strOneLineAnnexeFact01.Count))
                    {
                        // Count and lNbreLineAnnexeFact01 describe the same column. The filler
                        // raises both together and the page reset clears both, so the rows read
                        // here run from 0 to Count - 1.
                        szLibelleArg = strImprFacturesArg.strOneLineAnnexeFact01[lIdLine].szLibelleLigne;
                        szMontantArg = strImprFacturesArg.strOneLineAnnexeFact01[lIdLine].szMontantLigne;
                        szMontantArgEnDeviseEtrangere = strImprFacturesArg.strOneLineAnnexeFact01[lIdLine].szMontantLigneEnDeviseEtrangere;
                    }
                    else
                    {
                        szLibelleArg = "";
                        szMontantArg = "";
                        szMontantArgEnDeviseEtrangere = "";
                    }


                    // For example, a last page of 20 lines has 16 entries in column 01 and 4 in
                    // column 02. Rows 0 to 3 read a right-hand entry, and rows 4 to 15 take the
                    // blank branch below.
                    if (lIdLine < (strImprFacturesArg.strOneLineAnnexeFact02.Count))
                    {
                        szLibelleArg02 = strImprFacturesArg.strOneLineAnnexeFact02[lIdLine].szLibelleLigne;
                        szMontantArg02 = strImprFacturesArg.strOneLineAnnexeFact02[lIdLine].szMontantLigne;
                        szMontantArgEnDeviseEtrangere02 = strImprFacturesArg.strOneLineAnnexeFact02[lIdLine].szMontantLigneEnDeviseEtrangere;
                    }
                    else
                    {
                        // An empty right side puts empty strings into slots 3 and 4, so such a row
                        // prints only the left label and amount.
                        szLibelleArg02 = "";
                        szMontantArg02 = "";
                        szMontantArgEnDeviseEtrangere02 = "";
                    }


                    // When PS output is off the row is not written but lIdLine still advances, so
                    // the number of passes does not depend on the output mode.
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        // Slot 1 takes the left label in both currency modes; only the amount
                        // slots depend on the flag below.
                        strImprFacturesArg.strImprPS.szTabArg[1] = szLibelleArg;
                        // Only one currency is printed per row. When foreign-currency display is
                        // on, both columns show the foreign amounts and the local ones are
                        // dropped.
                        if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                        {
                            strImprFacturesArg.strImprPS.szTabArg[2] = szMontantArgEnDeviseEtrangere;
                            strImprFacturesArg.strImprPS.szTabArg[3] = szLibelleArg02;
                            strImprFacturesArg.strImprPS.szTabArg[4] = szMontantArgEnDeviseEtrangere02;
                        }
                        else
                        {
                            strImprFacturesArg.strImprPS.szTabArg[2] = szMontantArg;
                            strImprFacturesArg.strImprPS.szTabArg[3] = szLibelleArg02;
                            strImprFacturesArg.strImprPS.szTabArg[4] = szMontantArg02;
                        }
                        // Slots 5 and 6 are cleared on purpose, so no value left from an earlier
                        // template call reaches the line template.
                        strImprFacturesArg.strImprPS.szTabArg[5] = "";
                        strImprFacturesArg.strImprPS.szTabArg[6] = "";
                        // The folder and template name are set again for every row, because
                        // strImprPS is shared with the header, total and page-break templates,
                        // which set their own names.
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                        // One writer call is made per row, so a page with 16 left-column entries
                        // issues 16 row writes.
                        ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                    lIdLine = lIdLine + 1;
                    // The loop ends on the left-column count, so a page whose column 01 is empty
                    // still prints one blank row before it stops.
                    if (lIdLine >= strImprFacturesArg.lNbreLineAnnexeFact01)
                    {
                        bEndLoop = true;
                    }
                }
                // True means every row was handed to the writer without an exception. It is also
                // returned when PS output is off and nothing was written.
                return true;
            }
            catch (System.Exception excep)
            {
                // Whether the program ends after the dialog is decided by the caller, through
                // enumEndPrgExceptionArg.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerUnePageAnnexeEcheancierSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }

        }


        /// <summary>
        /// imprimerAnnexeFact09
        /// ConstantsTypes.StruImprFactures strImprFacturesArg
        /// Paramètres retournés : False or True
        /// </summary>
        private bool imprimerLignesAnnexeEcheancierSql(ref ConstantsTypes.StruImprFactures strImprFacturesArg, bool bAnnexeArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Everything from the spacer write to the last page runs inside one try. A failure
            // part way through leaves earlier pages and saved lines in place and returns false.
            try
            {
                // Resets the print-line records so that the rank counter below starts again from 1
                // for each annex or schedule.
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfi);
                // The modelisation copy is reset together with the working record, so both start
                // empty for each layout.
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfiForMod);
                // Writes one empty template line before the first data row, as a spacer under the
                // page header.
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    // Six empty slots make the spacer row, using the same facture.lig line
                    // template as the data rows.
                    strImprFacturesArg.strImprPS.RazTableauxImprPS();
                    strImprFacturesArg.strImprPS.szTabArg[1] = "";
                    strImprFacturesArg.strImprPS.szTabArg[2] = "";
                    strImprFacturesArg.strImprPS.szTabArg[3] = "";
                    strImprFacturesArg.strImprPS.szTabArg[4] = "";
                    strImprFacturesArg.strImprPS.szTabArg[5] = "";
                    strImprFacturesArg.strImprPS.szTabArg[6] = "";
                    strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                }

                // A page holds 16 rows per column, so 32 lines per page. For example, 40 lines
                // give one full page (rows 1 to 16 left, 17 to 32 right), then a last page with 8
                // rows in the left column only.
                int lMaxLinesPerPage = 16;
                // lMaxLinesPerPage02 is the flush point. lCurrentLine equals it only on the 32nd
                // line of a page.
                int lMaxLinesPerPage02 = lMaxLinesPerPage * 2;

                // lIdLine walks the flat list across all pages, while lCurrentLine restarts on
                // each page. For 40 lines, lIdLine runs from 0 to 39 and lCurrentLine runs from 1
                // to 32, then from 1 to 8.
                int lIdLine = 0;
                lIdLine = 0;
                int lCurrentLine = 0;
                // Like the page printer, this loop tests its end only at the bottom, so the first
                // list entry is always processed.
                bool bEndLoop = false;
                while (!bEndLoop)
                {
                    // The counter is raised before the column tests, so the first line of each
                    // page is numbered 1 and goes to the left column.
                    lCurrentLine = lCurrentLine + 1;
                    // Precondition: strOneLineAnnexeFact holds at least lNbreLineAnnexeFact
                    // entries, and at least one. The first entry is read before the end test at
                    // the bottom of the loop.
                    string szLibelleLigneArg = strImprFacturesArg.strOneLineAnnexeFact[lIdLine].szLibelleLigne;
                    string szMontantLigneArg = strImprFacturesArg.strOneLineAnnexeFact[lIdLine].szMontantLigne;
                    // The nullable amounts pass unchanged into the column lists. Only the stored
                    // print-line record turns null into 0.
                    double ? vlfMontantLigneArg = strImprFacturesArg.strOneLineAnnexeFact[lIdLine].vlfMontantLigne;
                    string szMontantLigneEnDeviseEtrangereArg = strImprFacturesArg.strOneLineAnnexeFact[lIdLine].szMontantLigneEnDeviseEtrangere;
                    double ? vlfMontantLigneEnDeviseEtrangereArg = strImprFacturesArg.strOneLineAnnexeFact[lIdLine].vlfMontantLigneEnDeviseEtrangere;

                    // Only annex lines (bAnnexeArg true) are saved as invoice print lines or sent
                    // to the modelisation JSON. Schedule lines are added to the JSON by the
                    // caller.
                    if (bAnnexeArg)
                    {
                        // strLfi is filled when either mode is on, because the database write and
                        // the JSON clone below both read it.
                        if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                        {
                            // lNullZero makes the first rank 1 after the reset above. Blank
                            // separator lines also get a rank, so ranks follow the printed order.
                            strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                            // The line is linked to the current invoice by both its record number
                            // and its GUID, each taken from strFac.
                            strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                            strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                            // Marks the record as an annex line and as neither a subtotal nor a
                            // grouped subtotal, so it is kept apart from the invoice body lines.
                            strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            // Amounts are rounded to the currency's decimals before they are
                            // stored. A null amount, as on separator lines, is stored as 0.
                            strImprFacturesArg.strLfi.vlfLfiMontantTotal = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(vlfMontantLigneArg), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            strImprFacturesArg.strLfi.vlfLfiMontantTotalEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(vlfMontantLigneEnDeviseEtrangereArg), ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            // The label is cut to its first 200 characters to fit the stored
                            // field.
                            strImprFacturesArg.strLfi.vszLfiLibelleLigne = Strings.Mid(szLibelleLigneArg, 1, 200);
                            // Annex lines carry no VAT rate.
                            strImprFacturesArg.strLfi.vlfLfiTauxTVA = null;
                        }


                        // The record is written only when the calculated data is to be persisted.
                        // Otherwise strLfi is just filled in for the modelisation copy below.
                        if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                        {
                            // AddNew opens a new row, RensEnregTableLigneFactureImpr copies strLfi
                            // into it, and Update saves it. One row is added per annex line,
                            // spacers included.
                            strImprFacturesArg.rcdLfiADO.AddNew();
                            ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref strImprFacturesArg.rcdLfiADO, ref strImprFacturesArg.strLfi);
                            strImprFacturesArg.rcdLfiADO.Update();
                        }


                        if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                        {
                            // A clone is passed to the modelisation step, so that changes made
                            // there do not reach strLfi, whose rank keeps counting.
                            strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                            // A false return from the JSON step ends the layout at once, before
                            // this line is placed in a column and before any page is printed for
                            // it.
                            if (ClassesDAO.ImprFact06.AddLineInListeLigneAnnexeJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                            {
                                return false;
                            }
                        }


                    }


                    // Lines 1 to 16 of the current page go to the left column and lines 17 to 32
                    // to the right. The two tests are exclusive.
                    if (lCurrentLine <= lMaxLinesPerPage)
                    {
                        // The count field and the list grow together here, which the page
                        // printer's bound test and end test both rely on.
                        strImprFacturesArg.lNbreLineAnnexeFact01 = strImprFacturesArg.lNbreLineAnnexeFact01 + 1;
                        // The column entry copies the label, both amount strings and both nullable
                        // amounts from the flat list entry.
                        ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
                        strOneLineAnnexeFactAux.szLibelleLigne = szLibelleLigneArg;
                        strOneLineAnnexeFactAux.szMontantLigne = szMontantLigneArg;
                        strOneLineAnnexeFactAux.vlfMontantLigne = vlfMontantLigneArg;
                        strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = szMontantLigneEnDeviseEtrangereArg;
                        strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = vlfMontantLigneEnDeviseEtrangereArg;
                        strImprFacturesArg.strOneLineAnnexeFact01.Add(strOneLineAnnexeFactAux);
                    }

                    if (lCurrentLine > lMaxLinesPerPage)
                    {
                        strImprFacturesArg.lNbreLineAnnexeFact02 = strImprFacturesArg.lNbreLineAnnexeFact02 + 1;
                        ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
                        strOneLineAnnexeFactAux.szLibelleLigne = szLibelleLigneArg;
                        strOneLineAnnexeFactAux.szMontantLigne = szMontantLigneArg;
                        strOneLineAnnexeFactAux.vlfMontantLigne = vlfMontantLigneArg;
                        strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = szMontantLigneEnDeviseEtrangereArg;
                        strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = vlfMontantLigneEnDeviseEtrangereArg;
                        strImprFacturesArg.strOneLineAnnexeFact02.Add(strOneLineAnnexeFactAux);
                    }

                    // A full page (32 lines) is flushed at once, followed by a page break. Both
                    // columns and the line counter are then reset for the next page.
                    if (lCurrentLine == lMaxLinesPerPage02)
                    {
                        // A page that fails to print stops the method, so the page break and the
                        // column reset below are skipped.
                        if (imprimerUnePageAnnexeEcheancierSql(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                        {
                            return false;
                        }

                        if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                        {
                            strImprFacturesArg.strImprPS.RazTableauxImprPS();
                            // Only the folder and template name are set; the page-break template
                            // is given no slots.
                            strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS());
                            // "newpage" is taken from the PS root folder, not from the "gestion2"
                            // subfolder used by the other templates.
                            strImprFacturesArg.strImprPS.szFileNamePSOrigine = "newpage";
                            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                        }

                        // The counters and lists are cleared together, so the next page starts at
                        // row 0 of both columns.
                        strImprFacturesArg.lNbreLineAnnexeFact01 = 0;
                        strImprFacturesArg.strOneLineAnnexeFact01.Clear();
                        strImprFacturesArg.lNbreLineAnnexeFact02 = 0;
                        strImprFacturesArg.strOneLineAnnexeFact02.Clear();
                        // lCurrentLine goes back to 0 and is raised to 1 by the next line, which
                        // then opens the new page's left column.
                        lCurrentLine = 0;
                    }

                    // The end test follows the page flush. With exactly 32 lines, the full page
                    // and its page break are both written before the loop stops.
                    lIdLine = lIdLine + 1;
                    if (lIdLine >= strImprFacturesArg.lNbreLineAnnexeFact)
                    {
                        bEndLoop = true;
                    }
                }


                // The annex JSON array is closed only after every line has been added. The
                // schedule array is closed by imprimerEcheancierFactureSql.
                if (bAnnexeArg)
                {
                    // The array is closed only in modelisation mode, the same mode in which lines
                    // were added to it.
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                    {
                        if (ClassesDAO.ImprFact06.WriteDatasJsonEndOfArrayLigneAnnexe(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                        {
                            return false;
                        }
                    }
                }


                // Prints the last, partial page. A page left empty after an exact multiple of 32
                // lines is skipped, because column 01 is then empty.
                if (strImprFacturesArg.lNbreLineAnnexeFact01 > 0)
                {
                    // At this point column 01 holds 1 to 16 lines and column 02 holds 0 to 16. For
                    // example, after 40 lines they hold 8 and 0.
                    if (imprimerUnePageAnnexeEcheancierSql(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    {
                        return false;
                    }
                }
                // No page break is written after the last partial page.
                return true;

            }
            catch (System.Exception excep)
            {
                // The caller's enumEndPrgExceptionArg decides whether the program ends after the
                // dialog; false is returned if it does not.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerLignesAnnexeEcheancierSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// RazStruOneLineAnnexeFact
        /// ConstantsTypes.StruImprFactures strImprFacturesArg,
        /// </summary>
        private void RazStruOneLineAnnexeFact(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // The annex and the schedule both fill these same lists, so each entry method calls
            // this first. Without it, lines from an earlier layout would be printed again.
            strImprFacturesArg.lNbreLineAnnexeFact = 0;
            strImprFacturesArg.strOneLineAnnexeFact.Clear();
            strImprFacturesArg.lNbreLineAnnexeFact01 = 0;
            strImprFacturesArg.strOneLineAnnexeFact01.Clear();
            strImprFacturesArg.lNbreLineAnnexeFact02 = 0;
            strImprFacturesArg.strOneLineAnnexeFact02.Clear();
        }

        /// <summary>
        	/// bRegleLigneFactureEstRegulAcompte
        	/// ConstantsTypes.StruImprFactures strImprFacturesArg, 
        	/// Param eAtres retournes : False or True
        	/// </summary>
        private bool bRegleLigneFactureEstRegulAcompte(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // Tests the category code of the current line against four codes. strCaf must already
            // hold the row being tested. A null code becomes empty through szNullVide and matches
            // none of them, and the comparisons are exact and case-sensitive.
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RA" || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RABU" || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RALI" || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RAFO")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// imprimerAnnexeFact10.vb
        /// ConstantsTypes.StruImprFactures strImprFacturesArg, 
        /// Param etres retournes : False or True
        /// </summary>
        public bool imprimerAnnexeFactureSql(ref ConstantsTypes.StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Created before the try so the same object is used for the query and then closed on
            // the normal path.
            Recordset rcdSelFaaADO = new Recordset();
            try
            {
                // Clears the lists so that lines from an earlier invoice, or from a schedule
                // printed before, do not reach this annex.
                RazStruOneLineAnnexeFact(ref strImprFacturesArg);
                // bFaaFound decides, after both passes over the invoice lines, whether any annex
                // page is printed at all.
                bool bFaaFound = false;
                // FactureAnnexe rows are sorted by linked invoice line and then by their own
                // number, which fixes their print order.
                string szSelectSql = "Select * From FactureAnnexe Where faaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                szSelectSql = szSelectSql + " Order By faaNoEnregLfa, faaNoEnreg";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSelFaaADO, szSelectSql, strImprFacturesArg.strArg);
                // Steps (1) to (3) run only when the invoice has FactureAnnexe rows, so the
                // adjustment lines of step (1) can appear only next to such rows.
                if (rcdSelFaaADO.RecordCount > 0)
                {
                    //For tri 1
                    bool bEndLoop;
                    // Sorts the invoice lines into the invoice-body order before both passes, so
                    // the annex lists them in the same order as the invoice.
                    strImprFacturesArg.rcdLfaADO.Sort = ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("", "", false);
                    // RecordCount is tested before MoveFirst, so an invoice with no lines skips
                    // the first pass.
                    if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)
                    {
                        strImprFacturesArg.rcdLfaADO.MoveFirst();
                        bEndLoop = false;
                        while (!bEndLoop)
                        {
                            // The loop runs until EOF, and each pass ends with MoveNext.
                            if (strImprFacturesArg.rcdLfaADO.EOF == false)
                            {
                                // Both structs are refilled from the current row, so the category
                                // test below sees the category of the line being tested.
                                ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                                ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);

                                // Step (1) needs all three conditions: the line is flagged for the
                                // annex, its category is an adjustment code, and it is generated
                                // on the invoice. Step (4) takes every line that does not meet
                                // them.
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfa.viLfaImprAnnexe) && bRegleLigneFactureEstRegulAcompte(ref strImprFacturesArg) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfa.viLfaGenerFactu))
                                {
                                    bFaaFound = true;
                                    string szLibelleLigneAux;
                                    // Lines that come from collaborator time are shown with a
                                    // fixed label instead of their own label.
                                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfa.viLfaOrigLigneTP_RAFO))
                                    {
                                        // This fixed label replaces the line's own label only in
                                        // step (1). Step (4) always uses the stored label.
                                        szLibelleLigneAux = "Montant temps collaborateurs";
                                    }
                                    else
                                    {
                                        // Otherwise the line's own label is used, and a null label
                                        // becomes empty.
                                        szLibelleLigneAux = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                                    }

                                    // The flat count is raised with each Add, keeping it equal to
                                    // the list length that the layout loop indexes.
                                    strImprFacturesArg.lNbreLineAnnexeFact = strImprFacturesArg.lNbreLineAnnexeFact + 1;
                                    ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
                                    strOneLineAnnexeFactAux.szLibelleLigne = szLibelleLigneAux;
                                    // The printed amount uses the invoice currency's decimals and
                                    // the invoice decimal separator. A null amount is formatted as
                                    // 0, while the raw nullable value is kept beside it.
                                    strOneLineAnnexeFactAux.szMontantLigne = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                                    strOneLineAnnexeFactAux.vlfMontantLigne = strImprFacturesArg.strLfa.vlfLfaMontant;
                                    // The foreign-currency string uses the foreign decimals from
                                    // ImprFact02, so both forms are ready whichever one the page
                                    // shows.
                                    strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                                    strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere;
                                    strImprFacturesArg.strOneLineAnnexeFact.Add(strOneLineAnnexeFactAux);
                                }
                                strImprFacturesArg.rcdLfaADO.MoveNext();
                            }
                            else
                            {
                                bEndLoop = true;
                            }
                        }

                    }
                    // This first blank line is added even when step (1) found no line, so the
                    // FactureAnnexe block always starts after at least one spacer.
                    imprLigneVideAnnexeFactureSql(ref strImprFacturesArg);
                    // rcdSelFaaADO has at least one row here, because of the RecordCount test
                    // above, so MoveFirst has a row to move to.
                    rcdSelFaaADO.MoveFirst();
                    bool bEmptyLineImpr = false;
                    bEndLoop = false;
                    while (!bEndLoop)
                    {
                        if (rcdSelFaaADO.EOF == false)
                        {
                            // Each FactureAnnexe row is copied into strFaa before its label and
                            // amounts are read.
                            ClassesDAO.RensStructTables.RensStruTableFactureAnnexe(rcdSelFaaADO, strImprFacturesArg.strFaa);

                            // The flag is set for every row, so one FactureAnnexe row alone is
                            // enough to make the annex print.
                            bFaaFound = true;

                            // A second spacer is added once, before the first FactureAnnexe row.
                            if (bEmptyLineImpr == false)
                            {
                                imprLigneVideAnnexeFactureSql(ref strImprFacturesArg);
                                bEmptyLineImpr = true;
                            }

                            strImprFacturesArg.lNbreLineAnnexeFact = strImprFacturesArg.lNbreLineAnnexeFact + 1;
                            ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
                            // The label is used as stored, without the null-to-empty conversion
                            // applied to invoice-line labels.
                            strOneLineAnnexeFactAux.szLibelleLigne = strImprFacturesArg.strFaa.vszFaaLibelle;
                            // vlfFaaMontantHT is formatted the same way as the invoice-line
                            // amounts, with a null value shown as 0.
                            strOneLineAnnexeFactAux.szMontantLigne = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFaa.vlfFaaMontantHT), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                            strOneLineAnnexeFactAux.vlfMontantLigne = strImprFacturesArg.strFaa.vlfFaaMontantHT;
                            strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFaa.vlfFaaMontantHTEnDeviseEtrangere), true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                            strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = strImprFacturesArg.strFaa.vlfFaaMontantHTEnDeviseEtrangere;
                            strImprFacturesArg.strOneLineAnnexeFact.Add(strOneLineAnnexeFactAux);

                            // MoveNext after each row, so the EOF test ends the loop after the
                            // last FactureAnnexe row.
                            rcdSelFaaADO.MoveNext();
                        }
                        else
                        {
                            bEndLoop = true;
                        }
                    }

                }

                // Reaching here with bFaaFound false means there were no FactureAnnexe rows and no
                // step (1) lines. The annex page is then skipped entirely.
                if (bFaaFound)
                {
                    // A second pass over the same sorted invoice lines, so step (4) lines keep the
                    // invoice order.
                    if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)
                    {
                        // MoveFirst is needed because the first pass left the cursor at EOF. The
                        // sort set before that pass still applies.
                        strImprFacturesArg.rcdLfaADO.MoveFirst();
                        bool bEndLoop = false;
                        // A new spacer flag for this pass, separate from the one used for the
                        // FactureAnnexe rows.
                        bool bEmptyLineImpr = false;
                        while (!bEndLoop)
                        {
                            if (strImprFacturesArg.rcdLfaADO.EOF == false)
                            {
                                // The line and its category are read again, because the struct
                                // still holds the values of the last row from the first pass.
                                ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                                ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);

                                // Setting bFaaFound here has no effect on the decision above,
                                // which has already been made.
                                bFaaFound = true;

                                // Step (4) takes non-adjustment lines, plus adjustment lines
                                // flagged for the annex but not generated on the invoice. This is
                                // the complement of step (1) within annex-flagged adjustment
                                // lines.
                                if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfa.viLfaImprAnnexe) && bRegleLigneFactureEstRegulAcompte(ref strImprFacturesArg) && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfa.viLfaGenerFactu)) || !bRegleLigneFactureEstRegulAcompte(ref strImprFacturesArg))
                                {

                                    // A spacer is added once, before the first step (4) line, and
                                    // only if there is such a line.
                                    if (bEmptyLineImpr == false)
                                    {
                                        imprLigneVideAnnexeFactureSql(ref strImprFacturesArg);
                                        bEmptyLineImpr = true;
                                    }


                                    strImprFacturesArg.lNbreLineAnnexeFact = strImprFacturesArg.lNbreLineAnnexeFact + 1;
                                    ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); //Alimente le tableau avec une case racccourci
                                    // Step (4) always prints the line's own label, so a
                                    // collaborator-time line that falls here keeps its stored
                                    // label.
                                    strOneLineAnnexeFactAux.szLibelleLigne = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                                    strOneLineAnnexeFactAux.szMontantLigne = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                                    strOneLineAnnexeFactAux.vlfMontantLigne = strImprFacturesArg.strLfa.vlfLfaMontant;
                                    strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                                    strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere;
                                    strImprFacturesArg.strOneLineAnnexeFact.Add(strOneLineAnnexeFactAux);
                                }
                                strImprFacturesArg.rcdLfaADO.MoveNext();
                            }
                            else
                            {
                                bEndLoop = true;
                            }
                        }

                    }
                    // For example, 2 step (1) lines, 3 FactureAnnexe rows and 4 step (4) lines
                    // give 2 + 1 + 1 + 3 + 1 + 4 = 12 list entries, counting the three spacers.
                    // All of them fit in the left column of one page.
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        // Header slot 1 is the integer form of false, and slot 3 is the title
                        // text. The same "factureAnnexe" header is used for the schedule, with
                        // another title.
                        strImprFacturesArg.strImprPS.szTabArg[1] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        strImprFacturesArg.strImprPS.szTabArg[2] = "";
                        strImprFacturesArg.strImprPS.szTabArg[3] = "Annexe de la facture n° ";
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        // The header template is written before the lines, so it comes before the
                        // first page of the annex.
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureAnnexe";
                        ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                    // bAnnexeArg true makes each line be saved as a print line or sent to the JSON
                    // when those modes are on. The list holds at least the leading spacer, which
                    // meets the layout's precondition.
                    if (imprimerLignesAnnexeEcheancierSql(ref strImprFacturesArg, true, enumEndPrgExceptionArg) == false)
                    {
                        return false;
                    }


                    // The annex totals get no bank details. Only the schedule passes the bank
                    // line.
                    if (imprimerTotalFinAnnexeEcheancier(ref strImprFacturesArg, "", enumEndPrgExceptionArg) == false)
                    {
                        return false;
                    }
                }

                // The recordset is closed only on the normal path. Every return above leaves it
                // open.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdSelFaaADO);
                // True is also returned when the invoice had nothing to put in its annex.
                return true;

            }
            catch (System.Exception excep)
            {
                // On error the dialog is shown with the caller's end-program choice and false is
                // returned.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerAnnexeFactureSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Fills the bank fields from the firm-side (GesCab) data of strDod. Codes, account, keys,
        /// BIC and issuer number are stored encrypted and are decrypted here. Bank name, address
        /// and IBAN currency are stored as plain text.
        /// </summary>
        public void TransfDodInStruUnEltLignePrelev2(ref ConstantsTypes.StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            // Bank name and address are copied as text, with null turned into empty.
            strUnEltLignePrelev2Arg.szNomBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodNomBanqueDossierGesCab);
            strUnEltLignePrelev2Arg.szAdresseBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodAdresseBanqueDossierGesCab);
            // Each encrypted field goes through szNullVide before szDecrypteChaineCoala, so a null
            // column reaches the decrypt call as an empty string.
            strUnEltLignePrelev2Arg.szCodeBanque = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodCodeBanqueDossierGesCab));
            strUnEltLignePrelev2Arg.szCodeGuichet = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodCodeGuichetDossierGesCab));
            strUnEltLignePrelev2Arg.szNumeroCompte = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodNumeroCompteDossierGesCab));
            strUnEltLignePrelev2Arg.szClefRib = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodCleRIBDossierGesCab));
            strUnEltLignePrelev2Arg.szClefIBAN = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodClefIBANDossierGesCab));
            // The IBAN country code is upper-cased so that the length-2 test and the IBAN build
            // get a consistent code.
            strUnEltLignePrelev2Arg.szCodePaysIBAN = Strings.UCase(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodCodePaysIBANDossierGesCab)));
            strUnEltLignePrelev2Arg.szCodeBIC = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodCodeBICGesCab));
            strUnEltLignePrelev2Arg.szNumeroNationalEmetteur = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodNumeroNationalEmetteurGesCab));

            // This flag later decides, in RensIBANFormateInStruUnEltLignePrelev2, whether the RIB
            // parts or the unformatted IBAN are used.
            strUnEltLignePrelev2Arg.bIBANEtranger = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDod.viDodIBANEtrangerDossierGesCab);
            // The unformatted IBAN is decrypted like the RIB parts and is used as it is when the
            // IBAN is foreign.
            strUnEltLignePrelev2Arg.szIBANNonFormate = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodIBANNonFormateDossierGesCab));
            strUnEltLignePrelev2Arg.szIBANCodeDeviseISO = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodIBANCodeDeviseISOGesCab);

            // The mandate reference, signature date and one-off flag come from the GesCab fields
            // of strDcc, and the XML-per-sequence flag from strDoq.
            strUnEltLignePrelev2Arg.szNumeroMandatSEPA = strUnEltLignePrelev2Arg.strDcc.vszDccNumeroMandatSEPAGesCab;
            // The signature date is copied as it is and may be null.
            strUnEltLignePrelev2Arg.vDateSignatureSEPA = strUnEltLignePrelev2Arg.strDcc.vDccDateSignatureSEPAGesCab;
            strUnEltLignePrelev2Arg.bMandatSepaPonctuel = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDcc.viDccMandatPonctuelSEPAGesCab);
            strUnEltLignePrelev2Arg.bGenererUnFichierXmlParTypeSequenceSepa = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDoq.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab);

        }

        /// <summary>
        /// Fills the bank fields from the client file data in strDos. The foreign-IBAN flag,
        /// unformatted IBAN and IBAN currency are read from the non-GesCab fields of strDod, and
        /// the mandate fields from the payer (Paye) side of strDcc.
        /// </summary>
        public void TransfDosInStruUnEltLignePrelev2(ref ConstantsTypes.StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            // Same field-by-field mapping as the firm-side version, but reading the client-file
            // columns of strDos.
            strUnEltLignePrelev2Arg.szNomBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosNomBanqueDossier);
            strUnEltLignePrelev2Arg.szAdresseBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosAdresseBanqueDossier);
            strUnEltLignePrelev2Arg.szCodeBanque = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosCodeBanqueDossier));
            strUnEltLignePrelev2Arg.szCodeGuichet = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosCodeGuichetDossier));
            strUnEltLignePrelev2Arg.szNumeroCompte = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosNumeroCompteDossier));
            strUnEltLignePrelev2Arg.szClefRib = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosCleRIBDossier));
            strUnEltLignePrelev2Arg.szClefIBAN = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosClefIBANDossier));
            strUnEltLignePrelev2Arg.szCodePaysIBAN = Strings.UCase(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosCodePaysIBANDossier)));
            strUnEltLignePrelev2Arg.szCodeBIC = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosCodeBIC));
            strUnEltLignePrelev2Arg.szNumeroNationalEmetteur = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDos.vszDosNumeroNationalEmetteur));

            strUnEltLignePrelev2Arg.bIBANEtranger = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDod.viDodIBANEtrangerDossier);
            strUnEltLignePrelev2Arg.szIBANNonFormate = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodIBANNonFormateDossier));
            strUnEltLignePrelev2Arg.szIBANCodeDeviseISO = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodIBANCodeDeviseISO);

            // As on the firm side, the mandate reference is copied without szNullVide. The caller
            // applies it when testing the reference.
            strUnEltLignePrelev2Arg.szNumeroMandatSEPA = strUnEltLignePrelev2Arg.strDcc.vszDccNumeroMandatSEPAPaye;
            strUnEltLignePrelev2Arg.vDateSignatureSEPA = strUnEltLignePrelev2Arg.strDcc.vDccDateSignatureSEPAPaye;
            strUnEltLignePrelev2Arg.bMandatSepaPonctuel = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDcc.viDccMandatPonctuelSEPAPaye);
            // The XML-per-sequence flag comes from the payer side of strDoq, matching the
            // payer-side mandate fields above.
            strUnEltLignePrelev2Arg.bGenererUnFichierXmlParTypeSequenceSepa = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strUnEltLignePrelev2Arg.strDoq.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye);

        }

        /// <summary>
        /// Derives the formatted RIB and IBAN from the fields filled by one of the Transf methods,
        /// so it must run after them.
        /// </summary>
        public void RensIBANFormateInStruUnEltLignePrelev2(ref ConstantsTypes.StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            // bIBANEtranger was set by whichever Transf method has just run.
            if (!strUnEltLignePrelev2Arg.bIBANEtranger)
            {
                // A domestic RIB is bank + branch + account + key. 23 characters means 5 + 5 + 11
                // + 2.
                string szRibDataAux = strUnEltLignePrelev2Arg.szCodeBanque + strUnEltLignePrelev2Arg.szCodeGuichet + strUnEltLignePrelev2Arg.szNumeroCompte + strUnEltLignePrelev2Arg.szClefRib;

                // The spaced RIB is set only when the length is exactly 23. Otherwise szRIBFormate
                // keeps its earlier value, which RazInformationsBancairesFacture clears.
                if (Strings.Len(szRibDataAux) == 23)
                {
                    // For example, parts of 5, 5, 11 and 2 characters give a 26-character spaced
                    // RIB: the 23 characters plus three single spaces.
                    strUnEltLignePrelev2Arg.szRIBFormate = strUnEltLignePrelev2Arg.szCodeBanque + Strings.Space(1) + strUnEltLignePrelev2Arg.szCodeGuichet + Strings.Space(1) + strUnEltLignePrelev2Arg.szNumeroCompte + Strings.Space(1) + strUnEltLignePrelev2Arg.szClefRib;
                }

                // The IBAN is rebuilt as country (2) + IBAN key (2) + RIB. For example, FR + 76 +
                // a 23-character RIB gives 27 characters before spacing. When a part is missing,
                // the IBAN is left blank.
                if (Strings.Len(strUnEltLignePrelev2Arg.szCodePaysIBAN) == 2 && Strings.Len(strUnEltLignePrelev2Arg.szClefIBAN) == 2 && Strings.Len(szRibDataAux) > 0)
                {
                    // The IBAN is built whenever the RIB text is non-empty, even if it is not 23
                    // characters long. Only the spaced RIB has the strict length test.
                    strUnEltLignePrelev2Arg.szIBANFormate = ClassesDAO.RibIban.szFormateIBANWithSpace(strUnEltLignePrelev2Arg.szCodePaysIBAN + strUnEltLignePrelev2Arg.szClefIBAN + szRibDataAux);
                }
                else
                {
                    // Setting it empty here replaces any IBAN left in the struct from an earlier
                    // call.
                    strUnEltLignePrelev2Arg.szIBANFormate = "";
                }
            }
            else
            {
                // A foreign IBAN has no domestic RIB parts, so they are cleared. This also makes
                // the caller fall back to the IBAN branch.
                strUnEltLignePrelev2Arg.szCodeBanque = "";
                // The RIB parts are cleared here, but szRIBFormate is not touched in this branch.
                strUnEltLignePrelev2Arg.szCodeGuichet = "";
                strUnEltLignePrelev2Arg.szNumeroCompte = "";
                strUnEltLignePrelev2Arg.szClefRib = "";
                // The stored unformatted IBAN is spaced as it is, with no country or key rebuilt.
                strUnEltLignePrelev2Arg.szIBANFormate = ClassesDAO.RibIban.szFormateIBANWithSpace(strUnEltLignePrelev2Arg.szIBANNonFormate);
            }
        }


        /// <summary>
        /// Chooses whose bank details go on the invoice. The first non-empty setting wins: the
        /// invoice, then the first Mia record, then strDod. "GESCAB" selects the firm's details,
        /// and any other value, empty included, selects the client file's details.
        /// </summary>
        public void RenvInformationsBancairesFacture(ref ConstantsTypes.StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            try
            {
                string szInformationsBancairesAux;
                // The invoice's own setting is tested first. szNullVide makes a null setting count
                // as empty, so it falls through to the next source.
                if (ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strFac.vszFacInformationsBancaires) != "")
                {
                    szInformationsBancairesAux = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strFac.vszFacInformationsBancaires);
                }
                else
                {
                    // strFirstMia is read only when the invoice's own setting is empty.
                    if (ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strFirstMia.vszMiaInformationsBancaires) != "")
                    {
                        szInformationsBancairesAux = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strFirstMia.vszMiaInformationsBancaires);
                    }
                    else
                    {
                        // The last source is taken as it is, even when it is empty.
                        szInformationsBancairesAux = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.strDod.vszDodInformationsBancaires);
                    }
                }

                // The comparison is exact and case-sensitive, so only the exact text GESCAB
                // selects the firm's details.
                if (szInformationsBancairesAux == "GESCAB")
                {
                    TransfDodInStruUnEltLignePrelev2(ref strUnEltLignePrelev2Arg);
                }
                else
                {
                    TransfDosInStruUnEltLignePrelev2(ref strUnEltLignePrelev2Arg);
                }
                // Stores the chosen source, so later code can tell which side the details came
                // from.
                strUnEltLignePrelev2Arg.szInformationsBancaires = szInformationsBancairesAux;
                // Formatting runs inside the same try, so an error there is reported the same way
                // as an error while reading the sources.
                RensIBANFormateInStruUnEltLignePrelev2(ref strUnEltLignePrelev2Arg);
            }
            catch (System.Exception excep)
            {
                // Errors are shown but do not end the program. The struct may then be partly
                // filled.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RenvInformationsBancairesFacture", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Clears every bank and mandate field, so details from a previous invoice cannot carry
        /// over.
        /// </summary>
        public void RazInformationsBancairesFacture(ref ConstantsTypes.StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            // szIBANNonFormate, bIBANEtranger and szIBANCodeDeviseISO are not among the fields
            // reset here. Both Transf methods always set them.
            strUnEltLignePrelev2Arg.szNomBanque = "";
            strUnEltLignePrelev2Arg.szAdresseBanque = "";
            strUnEltLignePrelev2Arg.szCodeBanque = "";
            strUnEltLignePrelev2Arg.szCodeGuichet = "";
            strUnEltLignePrelev2Arg.szNumeroCompte = "";
            strUnEltLignePrelev2Arg.szClefRib = "";
            strUnEltLignePrelev2Arg.szClefIBAN = "";
            strUnEltLignePrelev2Arg.szCodePaysIBAN = "";
            strUnEltLignePrelev2Arg.szCodeBIC = "";
            strUnEltLignePrelev2Arg.szNumeroNationalEmetteur = "";

            strUnEltLignePrelev2Arg.szIBANFormate = "";
            // This must be cleared between invoices, because the formatting step sets it only for
            // a 23-character RIB.
            strUnEltLignePrelev2Arg.szRIBFormate = "";
            strUnEltLignePrelev2Arg.szInformationsBancaires = "";

            strUnEltLignePrelev2Arg.szNumeroMandatSEPA = "";
            // The signature date is reset to null, not to a default date, matching the nullable
            // value the Transf methods copy.
            strUnEltLignePrelev2Arg.vDateSignatureSEPA = null;
            strUnEltLignePrelev2Arg.bMandatSepaPonctuel = false;
            strUnEltLignePrelev2Arg.bGenererUnFichierXmlParTypeSequenceSepa = false;
        }

        /// <summary>
        /// Builds the one-line bank text for the schedule, for example "BANK - RUM : M123 - FR76
        /// ...". When there is no IBAN, the RIB parts are joined with " - ". It also copies the
        /// bank details into strDatasCalcFacture.
        /// </summary>
        private string szRenvNomBanqueRibDossier(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // Holds the text being built and, after an error, the empty result returned below.
            string szRenvStandardFormatBanqueRibDossierRet;
            try
            {
                // The source records are copied into strUnEltLignePrelev2 first, because
                // RenvInformationsBancairesFacture reads only from that struct.
                strImprFacturesArg.strUnEltLignePrelev2.strFac = strImprFacturesArg.strFac;
                strImprFacturesArg.strUnEltLignePrelev2.strFirstMis = strImprFacturesArg.strFirstMis;
                strImprFacturesArg.strUnEltLignePrelev2.strFirstMia = strImprFacturesArg.strFirstMia;
                strImprFacturesArg.strUnEltLignePrelev2.strDoq = strImprFacturesArg.strDoq;
                strImprFacturesArg.strUnEltLignePrelev2.strDod = strImprFacturesArg.strDod;
                strImprFacturesArg.strUnEltLignePrelev2.strDos = strImprFacturesArg.strDos;

                // Fills the bank fields and the formatted IBAN and RIB in strUnEltLignePrelev2,
                // which the text below is built from.
                RenvInformationsBancairesFacture(ref strImprFacturesArg.strUnEltLignePrelev2);
                // The text starts from the bank name. An empty name leaves it empty at this point,
                // which changes which separators are added next.
                szRenvStandardFormatBanqueRibDossierRet = strImprFacturesArg.strUnEltLignePrelev2.szNomBanque;
                // The " - RUM : " label is added only when both the bank name and a mandate
                // reference exist. A mandate without a bank name is appended bare.
                if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szNumeroMandatSEPA) != "")
                {
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - RUM : ";
                }
                // The mandate reference goes through szFormateAdresseBanqueForMP100 before it is
                // appended.
                szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + ClassesDAO.Library.szFormateAdresseBanqueForMP100(strImprFacturesArg.strUnEltLignePrelev2.szNumeroMandatSEPA);
                // The IBAN is preferred, and the RIB parts are listed only when there is no
                // formatted IBAN. For example, bank B, mandate M1 and IBAN X give "B - RUM : M1 -
                // X", if that helper leaves M1 as it is.
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szIBANFormate) != "")
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "")
                    {
                        szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - ";
                    }
                    // The IBAN is appended after a single " - " when the text so far is not empty,
                    // or on its own otherwise.
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + strImprFacturesArg.strUnEltLignePrelev2.szIBANFormate;
                }
                else
                {
                    // Each separator is added only when the text so far and the next part are both
                    // non-empty, so empty parts leave no stray " - ".
                    if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szCodeBanque) != "")
                    {
                        // For example, with no bank name, no IBAN, mandate M1, bank code 12345 and
                        // branch 67890, the text grows to "M1 - 12345 - 67890", followed by the
                        // account and the key.
                        szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - ";
                    }
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + strImprFacturesArg.strUnEltLignePrelev2.szCodeBanque;
                    if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szCodeGuichet) != "")
                    {
                        szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - ";
                    }
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + strImprFacturesArg.strUnEltLignePrelev2.szCodeGuichet;
                    if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szNumeroCompte) != "")
                    {
                        szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - ";
                    }
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + strImprFacturesArg.strUnEltLignePrelev2.szNumeroCompte;
                    if (ClassesDAO.CopyLibrary.szNullVide(szRenvStandardFormatBanqueRibDossierRet) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szClefRib) != "")
                    {
                        szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + " - ";
                    }
                    szRenvStandardFormatBanqueRibDossierRet = szRenvStandardFormatBanqueRibDossierRet + strImprFacturesArg.strUnEltLignePrelev2.szClefRib;
                }
                // Side effect: the schedule text and the bank, address, IBAN, RIB and mandate
                // fields are stored on the invoice data, for later templates and exports.
                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szInformationsBancairesEcheancier = szRenvStandardFormatBanqueRibDossierRet;
                strImprFacturesArg.strDatasCalcFacture.szNomBanqueDossier = strImprFacturesArg.strUnEltLignePrelev2.szNomBanque;
                // The address stored for later use goes through the same formatting helper as the
                // mandate reference.
                strImprFacturesArg.strDatasCalcFacture.szAdresseBanqueDossier = ClassesDAO.Library.szFormateAdresseBanqueForMP100(strImprFacturesArg.strUnEltLignePrelev2.szAdresseBanque);
                strImprFacturesArg.strDatasCalcFacture.szIBANFormate = strImprFacturesArg.strUnEltLignePrelev2.szIBANFormate;
                strImprFacturesArg.strDatasCalcFacture.szRIBFormate = strImprFacturesArg.strUnEltLignePrelev2.szRIBFormate;
                strImprFacturesArg.strDatasCalcFacture.szRUMMandatSepa = strImprFacturesArg.strUnEltLignePrelev2.szNumeroMandatSEPA;
                strImprFacturesArg.strDatasCalcFacture.vDateSignatureMandatSepa = strImprFacturesArg.strUnEltLignePrelev2.vDateSignatureSEPA;
                // The same text is returned and also stored in the schedule data above, so callers
                // may use either.
                return szRenvStandardFormatBanqueRibDossierRet;
            }
            catch (System.Exception excep)
            {
                // On error the text is empty, and the dialog is asked to end the program without a
                // message.
                szRenvStandardFormatBanqueRibDossierRet = "";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "szRenvNomBanqueRibDossier", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            // Reached only after the catch, and then returns the empty text.
            return szRenvStandardFormatBanqueRibDossierRet;
        }

        /// <summary>
        /// Sends the condensed schedule to the PS file. Slot 1 is the total incl. tax, slots 2 to
        /// 25 are date/amount pairs for instalments 1 to 12, slot 26 is a true flag and slot 27 is
        /// the bank line.
        /// </summary>
        private void AddEcheancierReduitOnFilePS(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // When PS output is off nothing is written, including the footer template below.
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
            {
                strImprFacturesArg.strImprPS.RazTableauxImprPS();
                strImprFacturesArg.strImprPS.szTabArg[1] = strImprFacturesArg.strDatasCalcFacture.szMontantTTC;
                strImprFacturesArg.strImprPS.szTabArg[2] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate1;
                strImprFacturesArg.strImprPS.szTabArg[3] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt1;
                strImprFacturesArg.strImprPS.szTabArg[4] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate2;
                strImprFacturesArg.strImprPS.szTabArg[5] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt2;
                strImprFacturesArg.strImprPS.szTabArg[6] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate3;
                strImprFacturesArg.strImprPS.szTabArg[7] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt3;
                strImprFacturesArg.strImprPS.szTabArg[8] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate4;
                strImprFacturesArg.strImprPS.szTabArg[9] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt4;
                strImprFacturesArg.strImprPS.szTabArg[10] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate5;
                strImprFacturesArg.strImprPS.szTabArg[11] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt5;
                strImprFacturesArg.strImprPS.szTabArg[12] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate6;
                strImprFacturesArg.strImprPS.szTabArg[13] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt6;
                strImprFacturesArg.strImprPS.szTabArg[14] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate7;
                strImprFacturesArg.strImprPS.szTabArg[15] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt7;
                strImprFacturesArg.strImprPS.szTabArg[16] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate8;
                strImprFacturesArg.strImprPS.szTabArg[17] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt8;
                strImprFacturesArg.strImprPS.szTabArg[18] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate9;
                strImprFacturesArg.strImprPS.szTabArg[19] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt9;
                strImprFacturesArg.strImprPS.szTabArg[20] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate10;
                strImprFacturesArg.strImprPS.szTabArg[21] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt10;
                strImprFacturesArg.strImprPS.szTabArg[22] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate11;
                strImprFacturesArg.strImprPS.szTabArg[23] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt11;
                strImprFacturesArg.strImprPS.szTabArg[24] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate12;
                strImprFacturesArg.strImprPS.szTabArg[25] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt12;
                // Slot 26 always carries the integer form of true for this template.
                strImprFacturesArg.strImprPS.szTabArg[26] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                // Slot 27 is the bank line stored by szRenvNomBanqueRibDossier, so that method
                // must run before this one.
                strImprFacturesArg.strImprPS.szTabArg[27] = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szInformationsBancairesEcheancier;
                strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                // The schedule block and the footer chosen below are written one after the other,
                // in that order.
                strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureEcheancier";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);

                // A footer template follows. The normal one is used for the "Format normal" layout
                // or when not printing on letterhead paper, and the condensed one otherwise.
                if (strImprFacturesArg.strGraFac.vszGraImprFormatFacture == "Format normal" || !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprSurPapierEntete))
                {
                        if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                        {
                            strImprFacturesArg.strImprPS.RazTableauxImprPS();
                            strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                            // Normal-layout footer, from the same gestion2 folder.
                            strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureEcheancierNormal";
                            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);

                    }
                }
                else
                {
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        // Condensed footer, used on letterhead paper with any layout other than
                        // Format normal.
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureEcheancierCond";
                        ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                }

            }
        }

        /// <summary>
        /// Prints only the bank block with an empty schedule. The schedule is reset first, so no
        /// instalments from an earlier invoice are shown.
        /// </summary>
        public void ImprimerInformationBancairesIBANOnFilePSFacture(ref ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.Initialize(true);
            // The returned text is not used here. The call is made for its side effect of filling
            // the schedule bank line and the bank fields.
            szRenvNomBanqueRibDossier(ref strImprFacturesArg);
            // After the reset, the date and amount slots carry no instalment, while slot 1 and the
            // bank line in slot 27 are still filled.
            AddEcheancierReduitOnFilePS(ref strImprFacturesArg);
        }

        /// <summary>
        /// Builds the condensed schedule for the invoice footer: up to 12 instalments in date
        /// order, with the last instalment set to absorb rounding and written back to the database
        /// when needed.
        /// </summary>
        public bool imprimerEcheancierPiedFacture(ref ConstantsTypes.StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Any exception, including one during a database Update, is caught below and returned
            // as false. Amounts already written stay written.
            try
            {
                // Initialize(true) clears the twelve slots, so unused ones print empty and
                // szEcheancier12Mois starts from nothing before the lines are appended.
                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.Initialize(true);
                // lIdEcheance is the 1-based position in due-date order, and it picks both the
                // remainder rule and the display slot.
                int lIdEcheance = 0;
                // The running totals hold the rounded sum of the instalments before the last one,
                // one in each currency.
                double lfMontantCumulIdea = 0;
                double lfMontantCumulIdeaEnDeviseEtrangere = 0;
                // Sorting by due date decides which record is treated as the last instalment and
                // which slot each one fills.
                strImprFacturesArg.rcdFaeADO.Sort = "faeDateEcheance";
                // With no instalment records, the slots stay empty and no PS output or bank text
                // is produced.
                if (strImprFacturesArg.rcdFaeADO.RecordCount > 0)
                {
                    double lfMontantIdea;
                    // MoveFirst after setting the sort, so the walk starts at the earliest due
                    // date.
                    strImprFacturesArg.rcdFaeADO.MoveFirst();
                    bool bEndLoop = false;
                    while (!bEndLoop)
                    {
                        // The index counts from 1 and is compared with lNbreEcheances, so the
                        // record at position lNbreEcheances and any after it are treated as the
                        // last one.
                        lIdEcheance = lIdEcheance + 1;
                        // The index is raised before the EOF test, so on the pass that finds EOF
                        // it is one past the record count. The loop then ends without using it.
                        if (strImprFacturesArg.rcdFaeADO.EOF == false)
                        {
                            // strFae is refilled from the current record before its amount and
                            // date are read.
                            ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(strImprFacturesArg.rcdFaeADO, strImprFacturesArg.strFae);
                            // For example, with lNbreEcheances 3, positions 1 and 2 use their
                            // stored amounts and position 3 gets the remainder. Records past
                            // lNbreEcheances do not add to the running total, so each of them gets
                            // the same remainder.
                            if (lIdEcheance < strImprFacturesArg.lNbreEcheances)
                            {
                                // Both the running total and each instalment are rounded before
                                // they are added, so the remainder below is exact to the
                                // currency's decimals.
                                lfMontantCumulIdea = ClassesDAO.Library.lfMoneyRounded(lfMontantCumulIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                // The shown and compared amount of a regular instalment is its
                                // stored amount rounded to the currency's decimals, with null
                                // counted as 0.
                                lfMontantIdea = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            else
                            {
                                // The last instalment is the amount due minus the earlier rounded
                                // instalments. For example, with 100.00 due and two earlier
                                // instalments of 33.33, the last is 100.00 - 66.66 = 33.34.
                                lfMontantIdea = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantDu, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) - ClassesDAO.Library.lfMoneyRounded(lfMontantCumulIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            // The stored faeMontantTTC is rewritten only when persisting is on and
                            // the rounded value differs, which avoids needless updates.
                            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) && ClassesDAO.Library.lfMoneyRounded(lfMontantIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTC")))
                            {
                                // The value written is rounded again, so the stored amount has the
                                // currency's decimals even if the subtraction left floating-point
                                // noise.
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTC", ClassesDAO.Library.lfMoneyRounded(lfMontantIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
                                // Update saves the change on the current record before the cursor
                                // moves on.
                                strImprFacturesArg.rcdFaeADO.Update();
                                // The struct keeps the corrected value so that later reads within
                                // this pass agree with the database.
                                strImprFacturesArg.strFae.vlfFaeMontantTTC = lfMontantIdea;
                            }


                            // The foreign-currency amounts follow the same remainder rule, using
                            // the foreign currency's own decimals.
                            double lfMontantIdeaEnDeviseEtrangere;
                            // Uses the same position test as the local amount, so the same record
                            // takes the foreign remainder.
                            if (lIdEcheance < strImprFacturesArg.lNbreEcheances)
                            {
                                // Unlike the local sum, this one is rounded to the foreign
                                // currency's decimals, which come from ImprFact02.
                                lfMontantCumulIdeaEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(lfMontantCumulIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere), ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                                lfMontantIdeaEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere), ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            }
                            else
                            {
                                // The foreign remainder uses lfMontantDuEnDeviseEtrangere, so the
                                // foreign instalments add up to the foreign amount due on their
                                // own. For example, with 0 foreign decimals and 1000 due, two
                                // instalments of 333.4 round to 333 each and the last becomes 334.
                                lfMontantIdeaEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) - ClassesDAO.Library.lfMoneyRounded(lfMontantCumulIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            }
                            // The foreign amount is compared and written separately from the local
                            // one, so a record can get one Update for each currency.
                            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) && ClassesDAO.Library.lfMoneyRounded(lfMontantIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTCEnDeviseEtrangere")))
                            {
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTCEnDeviseEtrangere", ClassesDAO.Library.lfMoneyRounded(lfMontantIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)));
                                strImprFacturesArg.rcdFaeADO.Update();
                                // The struct takes the corrected foreign value, as it does for the
                                // local one.
                                strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere = lfMontantIdeaEnDeviseEtrangere;
                            }

                            // Only instalments 1 to 12 fill display slots. Later ones are still
                            // corrected in the database but are not shown.
                            if (lIdEcheance == 1)
                            {
                                // Both the raw date and its export text are kept. The text form is
                                // what reaches the PS slots and the tab-separated rows built after
                                // the loop.
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate1 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate1 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    // The amount shown follows the display currency and ends with
                                    // its short label. The numeric value matches the amount shown.
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt1 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt1 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    // In local display, the short currency label from
                                    // ParamPaysEntiteImprFact is appended to the formatted amount.
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt1 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt1 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }

                            // Slots 2 to 12 repeat the slot 1 pattern with their own numbered
                            // fields. lIdEcheance matches at most one of these tests per pass, so
                            // each record fills at most one slot.
                            if (lIdEcheance == 2)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate2 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate2 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt2 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt2 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt2 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt2 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }

                            if (lIdEcheance == 3)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate3 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate3 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt3 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt3 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt3 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt3 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }

                            if (lIdEcheance == 4)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate4 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate4 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt4 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt4 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt4 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt4 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }

                            if (lIdEcheance == 5)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate5 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate5 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt5 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt5 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt5 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt5 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 6)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate6 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate6 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt6 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt6 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt6 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt6 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 7)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate7 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate7 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt7 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt7 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt7 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt7 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 8)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate8 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate8 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt8 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt8 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt8 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt8 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 9)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate9 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate9 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt9 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt9 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt9 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt9 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 10)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate10 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate10 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt10 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt10 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt10 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt10 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            if (lIdEcheance == 11)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate11 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate11 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt11 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt11 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);
                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt11 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt11 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }
                            // Slot 12 is the last display slot. A 13th record is corrected above
                            // but matches none of these tests.
                            if (lIdEcheance == 12)
                            {
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate12 = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate12 = ClassesDAO.Library.szRenvoieDatePourExportDG(strImprFacturesArg.strFae.vFaeDateEcheance);

                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt12 = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt12 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdeaEnDeviseEtrangere, true);

                                }
                                else
                                {
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt12 = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + strImprFacturesArg.ParamPaysEntiteImprFact.MonnaieAbregeeAvecEspace;
                                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt12 = ClassesDAO.Library.vlfRenvoieDoubleWithDouble(lfMontantIdea, true);
                                }
                            }

                            // MoveNext comes after the slot is filled, so the next pass reads the
                            // next due date.
                            strImprFacturesArg.rcdFaeADO.MoveNext();
                        }
                        else
                        {
                            bEndLoop = true;
                        }
                    }
                    // Called after the loop, so the bank line and the bank fields are set before
                    // the schedule is sent to the PS file. The returned text is not used.
                    string szNomBanqueQualifAux = szRenvNomBanqueRibDossier(ref strImprFacturesArg);

                    // The 12 slots are laid out as 4 rows of 3 date/amount pairs separated by
                    // tabs. Rows with empty slots keep their tabs, which preserves the columns.
                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne01Echeancier = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate1 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt1 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate2 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt2 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate3 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt3;
                    // Row 2 holds slots 4 to 6. With 5 instalments it holds date 4, amount 4, date
                    // 5 and amount 5, followed by two tabs for the empty slot 6.
                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne02Echeancier = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate4 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt4 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate5 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt5 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate6 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt6;
                    // Row 3 holds slots 7 to 9. With 6 instalments or fewer it is five tabs with
                    // nothing between them.
                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne03Echeancier = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate7 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt7 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate8 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt8 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate9 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt9;
                    // Row 4 holds slots 10 to 12, the last display slots.
                    strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne04Echeancier = strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate10 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt10 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate11 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt11 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchDate12 + "\t" + strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szImpEchMt12;

                    // AjoutCRLFAndStringFrm appends each row to szEcheancier12Mois, so the four
                    // calls add the rows in order from row 1 to row 4.
                    ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois, strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne01Echeancier);
                    ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois, strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne02Echeancier);
                    ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois, strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne03Echeancier);
                    ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois, strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne04Echeancier);
                    // Without instalment records, nothing is sent to the PS file and the method
                    // still returns true.
                    AddEcheancierReduitOnFilePS(ref strImprFacturesArg);
                }
                // True is returned whether or not there were instalments; only an exception gives
                // false.
                return true;

            }
            catch (System.Exception excep)
            {
                // The caller's end-program choice is passed to the dialog, then false is returned.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerEcheancierPiedFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// imprimerAnnexeFact10.vb
        /// ConstantsTypes.StruImprFactures strImprFacturesArg, 
        /// string szNomBanqueArg
        /// </summary>
        private bool imprimerTotalFinAnnexeEcheancier(ref ConstantsTypes.StruImprFactures strImprFacturesArg,
            string szNomBanqueArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // The whole block is skipped when PS output is off, and the method still returns
                // true.
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    strImprFacturesArg.strImprPS.RazTableauxImprPS();
                    // The amounts follow the display flag: foreign strings when it is set, local
                    // strings otherwise.
                    if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                    {
                        strImprFacturesArg.strImprPS.szTabArg[1] = strImprFacturesArg.strDatasCalcFacture.szMontantHTEnDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[2] = strImprFacturesArg.strDatasCalcFacture.szMontantTVAEnDeviseEtrangere;
                        // Slot 3 carries bAvoir as an integer, and it is the same in both currency
                        // modes.
                        strImprFacturesArg.strImprPS.szTabArg[3] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAvoir));
                        strImprFacturesArg.strImprPS.szTabArg[4] = strImprFacturesArg.strDatasCalcFacture.szMontantTTCEnDeviseEtrangere;
                        // Slot 5 is the bank line. The annex passes an empty string and the
                        // schedule passes its bank text.
                        strImprFacturesArg.strImprPS.szTabArg[5] = szNomBanqueArg;
                        strImprFacturesArg.strImprPS.szTabArg[6] = strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEnDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[7] = strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte;
                        strImprFacturesArg.strImprPS.szTabArg[8] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAcompte));
                        // Slot 9 is the amount due in the display currency, after the acompte in
                        // slots 6 to 8.
                        strImprFacturesArg.strImprPS.szTabArg[9] = strImprFacturesArg.strDatasCalcFacture.szMontantDuEnDeviseEtrangere;
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[1] = strImprFacturesArg.strDatasCalcFacture.szMontantHT;
                        strImprFacturesArg.strImprPS.szTabArg[2] = strImprFacturesArg.strDatasCalcFacture.szMontantTVA;
                        strImprFacturesArg.strImprPS.szTabArg[3] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAvoir));
                        strImprFacturesArg.strImprPS.szTabArg[4] = strImprFacturesArg.strDatasCalcFacture.szMontantTTC;
                        strImprFacturesArg.strImprPS.szTabArg[5] = szNomBanqueArg;
                        // In local display, the acompte and the amount due come from the fields
                        // ending in EUR.
                        strImprFacturesArg.strImprPS.szTabArg[6] = strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEUR;
                        strImprFacturesArg.strImprPS.szTabArg[7] = strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte;
                        strImprFacturesArg.strImprPS.szTabArg[8] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAcompte));
                        strImprFacturesArg.strImprPS.szTabArg[9] = strImprFacturesArg.strDatasCalcFacture.szMontantDuEUR;
                    }
                    // Slot 10 flags that the amount is owed by the firm. It is set the same way
                    // for both currencies.
                    strImprFacturesArg.strImprPS.szTabArg[10] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet));

                    // The currency name follows bDeviseEtrangere, not the display flag used for
                    // the amounts above.
                    if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                    {
                        // With a foreign currency, its label is printed even when the amounts
                        // above are shown in local currency.
                        strImprFacturesArg.strImprPS.szTabArg[11] = strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere;
                    }
                    else
                    {
                        // Otherwise the plural name of the local currency is used.
                        strImprFacturesArg.strImprPS.szTabArg[11] = strImprFacturesArg.strDecimalisation.szLibelleMonnaiePluriel;
                    }
                    strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    // factureAnnexe.tot is the totals template shared by the annex and the
                    // schedule.
                    strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureAnnexe.tot";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                }
                // True means the totals were handed to the writer without an exception, or that PS
                // output was off.
                return true;
            }
            catch (System.Exception excep)
            {
                // The caller's end-program choice is passed to the dialog, then false is returned.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerTotalFinAnnexeEcheancier", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }


        /// <summary>
        /// imprimerEcheancierFactureSql.vb
        /// ConstantsTypes.StruImprFactures strImprFacturesArg,
        /// </summary>
        public bool imprimerEcheancierFactureSql(ref ConstantsTypes.StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Reading, database correction, JSON and printing all run in one try. A failure
            // returns false after the dialog, leaving earlier writes in place.
            try
            {
                // The schedule reuses the annex line lists, so they are cleared first.
                RazStruOneLineAnnexeFact(ref strImprFacturesArg);

                // The same due-date order as the footer schedule, so the same record is treated as
                // the last instalment in both.
                strImprFacturesArg.rcdFaeADO.Sort = "faeDateEcheance";
                // With no instalment records, nothing is printed for the schedule, no JSON is
                // written, and true is returned with the lists left empty.
                if (strImprFacturesArg.rcdFaeADO.RecordCount > 0)
                {
                    strImprFacturesArg.rcdFaeADO.MoveFirst();
                    bool bEndLoop = false;
                    int lIdEcheance = 0;
                    // Both running totals start at 0 on each call, so the sums of the footer
                    // method do not carry over.
                    double lfMontantCumulIdea = 0;
                    double lfMontantCumulIdeaEnDeviseEtrangere = 0;

                    while (!bEndLoop)
                    {
                        // Raised before the EOF test, as in the footer method, so position 1 is
                        // the earliest due date.
                        lIdEcheance = lIdEcheance + 1;
                        if (strImprFacturesArg.rcdFaeADO.EOF == false)
                        {
                            // strFae is refilled from the current record before its amount and
                            // date are read.
                            ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(strImprFacturesArg.rcdFaeADO, strImprFacturesArg.strFae);

                            double lfMontantIdea;
                            if (lIdEcheance < strImprFacturesArg.lNbreEcheances)
                            {
                                // The running total adds the rounded instalments, but the last
                                // instalment is neither rounded here nor before it is shown. It is
                                // rounded only when it is compared and written to the database.
                                lfMontantCumulIdea = lfMontantCumulIdea + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                // A regular instalment is shown and compared as its stored amount
                                // rounded to the currency's decimals.
                                lfMontantIdea = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            else
                            {
                                // The last instalment is the amount due minus the earlier
                                // instalments. For example, with 250.00 due and 83.33 + 83.33
                                // before it, the last is 83.34.
                                lfMontantIdea = strImprFacturesArg.strDatasCalcFacture.lfMontantDu - lfMontantCumulIdea;


                            }
                            // The comparison uses the rounded remainder, so a difference below the
                            // currency's precision does not cause a rewrite.
                            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) && ClassesDAO.Library.lfMoneyRounded(lfMontantIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTC")))
                            {
                                // The database always receives the rounded value, whatever is kept
                                // in the struct.
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTC", ClassesDAO.Library.lfMoneyRounded(lfMontantIdea, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
                                // Update saves the change on the current record before the cursor
                                // moves on.
                                strImprFacturesArg.rcdFaeADO.Update();
                                // The struct keeps the unrounded remainder, while the database
                                // gets the rounded value.
                                strImprFacturesArg.strFae.vlfFaeMontantTTC = lfMontantIdea;
                            }

                            double lfMontantIdeaEnDeviseEtrangere;
                            if (lIdEcheance < strImprFacturesArg.lNbreEcheances)
                            {
                                // Here the foreign running total adds each rounded instalment to
                                // the unrounded sum so far, as the local total does.
                                lfMontantCumulIdeaEnDeviseEtrangere = lfMontantCumulIdeaEnDeviseEtrangere + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere), ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                                lfMontantIdeaEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere), ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            }
                            else
                            {
                                // The foreign remainder works the same way, starting from
                                // lfMontantDuEnDeviseEtrangere.
                                lfMontantIdeaEnDeviseEtrangere = strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere - lfMontantCumulIdeaEnDeviseEtrangere;


                            }

                            // Compared and written separately from the local amount, so a record
                            // can get one Update for each currency.
                            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) && ClassesDAO.Library.lfMoneyRounded(lfMontantIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTCEnDeviseEtrangere")))
                            {
                                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.rcdFaeADO, "faeMontantTTCEnDeviseEtrangere", ClassesDAO.Library.lfMoneyRounded(lfMontantIdeaEnDeviseEtrangere, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)));
                                strImprFacturesArg.rcdFaeADO.Update();
                                // The struct keeps the unrounded foreign remainder, as it does for
                                // the local one.
                                strImprFacturesArg.strFae.vlfFaeMontantTTCEnDeviseEtrangere = lfMontantIdeaEnDeviseEtrangere;
                            }


                            // Each instalment becomes one entry in the flat list, which
                            // imprimerLignesAnnexeEcheancierSql later lays out in columns.
                            strImprFacturesArg.lNbreLineAnnexeFact = strImprFacturesArg.lNbreLineAnnexeFact + 1;
                            ConstantsTypes.StruOneLineAnnexeFact strOneLineAnnexeFactAux = new ConstantsTypes.StruOneLineAnnexeFact(); 
                            // The due date is the line label, in the Coala export date format.
                            strOneLineAnnexeFactAux.szLibelleLigne = ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFae.vFaeDateEcheance);
                            // The string goes through szMoneyRounded, while vlfMontantLigne keeps
                            // the unrounded remainder of the last instalment.
                            strOneLineAnnexeFactAux.szMontantLigne = ClassesDAO.Library.szMoneyRounded(lfMontantIdea, true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                            strOneLineAnnexeFactAux.vlfMontantLigne = lfMontantIdea;
                            // Both currency strings are built for every line, and the page printer
                            // shows one of them according to the display flag.
                            strOneLineAnnexeFactAux.szMontantLigneEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(lfMontantIdeaEnDeviseEtrangere, true, false, ClassesDAO.ImprFact02.lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                            strOneLineAnnexeFactAux.vlfMontantLigneEnDeviseEtrangere = lfMontantIdeaEnDeviseEtrangere;
                            // The list entry is added before the JSON step, so the JSON step sees
                            // a list that includes this instalment.
                            strImprFacturesArg.strOneLineAnnexeFact.Add(strOneLineAnnexeFactAux);



                            // Each instalment is added to the modelisation JSON as it is read. The
                            // array is closed after the loop.
                            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                            {
                                // A false return from the JSON step ends the method at once,
                                // before any page of the schedule is printed.
                                if (ClassesDAO.ImprFact06.AddLineInListeLigneEcheancierJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                                {
                                    return false;
                                }
                            }

                            // MoveNext after the line is recorded, so the EOF test ends the loop
                            // after the last instalment.
                            strImprFacturesArg.rcdFaeADO.MoveNext();

                        }
                        else
                        {
                            bEndLoop = true;
                        }
                    }

                    // The header is written only after all instalments are read and corrected, so
                    // no schedule output comes before the database updates.
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        strImprFacturesArg.strImprPS.szTabArg[1] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        strImprFacturesArg.strImprPS.szTabArg[2] = "";
                        // Uses the same header template as the annex, but with the schedule title.
                        strImprFacturesArg.strImprPS.szTabArg[3] = "Echéancier de la facture n° ";
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureAnnexe";
                        ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }

                    // The array is closed once every instalment has been added to it, and only in
                    // modelisation mode.
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                    {
                        if (ClassesDAO.ImprFact06.WriteDatasJsonEndOfArrayLigneEcheancier(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                        {
                            return false;
                        }
                    }

                    // bAnnexeArg false: schedule lines are not saved as invoice print lines.
                    if (imprimerLignesAnnexeEcheancierSql(ref strImprFacturesArg, false, enumEndPrgExceptionArg) == false)
                    {
                        // A failure while laying out the schedule returns false before the totals
                        // are printed.
                        return false;
                    }
                    // The bank line is computed here. This also refreshes the bank fields in
                    // strDatasCalcFacture before the totals are printed.
                    if (imprimerTotalFinAnnexeEcheancier(ref strImprFacturesArg, szRenvNomBanqueRibDossier(ref strImprFacturesArg), enumEndPrgExceptionArg) == false)
                    {
                        // A failure while writing the totals returns false. The bank fields have
                        // already been refreshed by then.
                        return false;
                    }
                }
                return true;

            }
            catch (System.Exception excep)
            {
                // The caller's end-program choice is passed to the dialog, then false is returned.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "imprimerEcheancierFactureSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }

        }

    }
}
