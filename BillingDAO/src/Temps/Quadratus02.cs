/*
 * Imports an Excel sheet into the billing database in two flows: time and expense lines, and staff
 * cost history. For time lines, the sheet is opened once through ADO. A first pass stages the
 * staff codes of accepted lines in TempCollabo, then the whole sheet is reread once per staged
 * code. Each of those passes maps rows into strPrt by the chosen template, checks and completes
 * them, adds them to TempProd and hands them to the production transfer. For history, every row is
 * staged in TempHistoCollaborateur and a stored procedure moves each staff member's rows on. All
 * shared state travels in the StruXmlReadCmi passed by reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Keeps no import state in fields of its own: the row index, the current staff code, the
    /// staging flag, the form defaults and the line being built all live in the StruXmlReadCmi that
    /// each method receives by reference.
    /// </summary>
    public class Quadratus02
    {
        /// <summary>
        /// Used for the status line and the main-window messages, and passed on to the Excel reader
        /// that PreparerImportDatasFromExcel creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every helper this class calls: the conversion helpers of CopyLibrary and
        /// Library, the database helpers of LibraryBdd, the staging writer RecupXmlTP01, the table
        /// lookups of RechEnregTables and the counters and production transfer of Quadratus01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both objects as given without checking them, so a null argument only shows up
        /// when a method first reaches through it.
        /// </summary>
        public Quadratus02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        #region Transferer Excel in TempProd puis Prt
        /// <summary>
        /// Returns one cell of the current row by column position. The row is taken from the loaded
        /// DataTable at index lNoLigneExcel, not from the cursor, so every caller has to move that
        /// index forward with MoveNext. A column index past the last sheet column makes DataRow
        /// throw IndexOutOfRangeException, so a template needs at least its highest index plus one
        /// columns: for example, 19 for TemplateV201 and 39 for TemplateV202.
        /// </summary>
        private string szRenvOneCelluleExcelRecupTemps(ref StruXmlReadCmi strXmlReadCmiArg, int lIndiceColArg)
        {
            // lNoLigneExcel has to stay below the row count; the reading loops check EOF before
            // each read, so the index never passes the last row while cells are being read.
            DataRow objDataRow = strXmlReadCmiArg.strZentera.clsForDataComboXls.ObjetDataTableDbCombo.Rows[strXmlReadCmiArg.strZentera.lNoLigneExcel];
            return this.ClassesDAO.Library.vszRenvoieVariantChaineWithNull(objDataRow[lIndiceColArg].ToString(), true);
        }

        /// <summary>
        /// Applies the staff-code rules in two steps and returns true only if neither step refuses
        /// the line. It reads strPrt and strZentera and changes neither.
        /// </summary>
        private bool bTesteSiLigneXlPriseEnCompteCollabo(ref StruXmlReadCmi strXmlReadCmiArg, bool bCodeCollaboObligatoireArg)
        {
            bool bTesteSiLigneXlPriseEnCompteCollaboRet = true;

            // Empty staff codes are refused only when the caller asks for it; the FD category
            // calls this with false so that firm-level lines without a staff member can still
            // pass.
            if (bCodeCollaboObligatoireArg && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo)) == 0)
            {
                bTesteSiLigneXlPriseEnCompteCollaboRet = false;
            }
            // Outside the staging pass, a line counts only when its staff code equals the member
            // being imported; comparing through szNullVide makes a missing code equal to an empty
            // one.
            if (bTesteSiLigneXlPriseEnCompteCollaboRet && !strXmlReadCmiArg.strZentera.bLectureXlsForTco && this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo) != strXmlReadCmiArg.strZentera.szCodeCollaboCurrent)
            {
                bTesteSiLigneXlPriseEnCompteCollaboRet = false;
            }
            return bTesteSiLigneXlPriseEnCompteCollaboRet;
        }
        /// <summary>
        /// Unlike the staff check, this filter writes to the line, because it may set
        /// vszPrtProCodeMillesime. Every step runs whatever the earlier ones returned, so a line
        /// already refused on its date still has its vintage filled in.
        /// </summary>
        private bool bTesteSiLigneXlPriseEnCompteDateMill(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bTesteSiLigneXlPriseEnCompteDateMillRet = true;

            // Lines dated before the start date chosen on the form are dropped; a negative
            // comparison result means the line date comes first.
            if (this.ClassesDAO.CopyLibrary.iCompDate(strXmlReadCmiArg.strZentera.vDateDebutRecupDatasFrm, strXmlReadCmiArg.strPrt.vPrtProDate) < 0)
            {
                bTesteSiLigneXlPriseEnCompteDateMillRet = false;
            }
            // The vintage is filled in three steps: the sheet value, then the form default, then
            // the year of the line date. A line with no vintage and no date is refused.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime)) == 0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = strXmlReadCmiArg.strZentera.szMillesimeParDefautFrm;
            }
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime)) == 0)
            {
                if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strPrt.vPrtProDate))
                {
                    // Worked through: the sheet vintage is empty and so is the form default, and
                    // the line has a date, so the vintage becomes the year of that date, turned
                    // into text by Convert.ToString.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = System.Convert.ToString(this.ClassesDAO.CopyLibrary.lAnneeDate(strXmlReadCmiArg.strPrt.vPrtProDate));
                }
                else
                {
                    bTesteSiLigneXlPriseEnCompteDateMillRet = false;
                }
            }
            // A minimum vintage of zero or less turns this filter off. Otherwise, for example,
            // with a minimum of 2012 a line of vintage 2011 is dropped, and a vintage text that
            // gives no number counts as 0 and is dropped as well.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strZentera.vlMillesimeSupOuEgalFrm) > 0)
            {
                int vlPrtProCodeMillesime = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime, false, true));
                if (vlPrtProCodeMillesime < strXmlReadCmiArg.strZentera.vlMillesimeSupOuEgalFrm)
                {
                    bTesteSiLigneXlPriseEnCompteDateMillRet = false;
                }
            }
            return bTesteSiLigneXlPriseEnCompteDateMillRet;
        }
        /// <summary>
        /// Acceptance check for every template except TemplateV201: the common tests first, then
        /// the staff check with a staff code required. The staff check runs only when the common
        /// tests pass. TemplateV202 also uses it, after its own category switch.
        /// </summary>
        private bool bTesteSiLigneXlPriseEnCompte(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bTesteSiLigneXlPriseEnCompteRet;

            // The vintage check runs first because it may fill in the vintage; a line also needs a
            // date, a file code and a non-zero quantity, so a zero-hour line is never imported.
            if (this.bTesteSiLigneXlPriseEnCompteDateMill(ref strXmlReadCmiArg) && !this.ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strPrt.vPrtProDate) && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeDossier)) > (long)0 && this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProNombre) != 0.0)
            {
                bTesteSiLigneXlPriseEnCompteRet = true;
            }
            else
            {
                bTesteSiLigneXlPriseEnCompteRet = false;
            }
            if (bTesteSiLigneXlPriseEnCompteRet)
            {
                bTesteSiLigneXlPriseEnCompteRet = this.bTesteSiLigneXlPriseEnCompteCollabo(ref strXmlReadCmiArg, true);
            }
            return bTesteSiLigneXlPriseEnCompteRet;
        }
        /// <summary>
        /// Check for the multi-category template: on top of the common tests each category has its
        /// own rule and rewrites the amounts and flags. A category that is not listed here is
        /// refused.
        /// </summary>
        private bool bTesteSiLigneXlPriseEnCompteBis(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Same common tests as bTesteSiLigneXlPriseEnCompte, but the staff check is left to
            // each category below. That is what lets FD make the staff code optional while KM, FM
            // and TP still require it.
            bool bTesteSiLigneXlPriseEnCompteBisRet = this.bTesteSiLigneXlPriseEnCompteDateMill(ref strXmlReadCmiArg);
            if (bTesteSiLigneXlPriseEnCompteBisRet && !this.ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strPrt.vPrtProDate) && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeDossier)) > (long)0 && this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProNombre) != 0.0)
            {
                // Reset to false so that only a case that fully passes its rule accepts the line;
                // an FM line with an unknown product code therefore stays refused.
                bTesteSiLigneXlPriseEnCompteBisRet = false;
                // The category goes through szNullVide before the switch. A null category, an
                // unlisted one and one written in another letter case all fall through with no
                // match and leave the result false, because C# compares switch strings exactly.
                string vszPrtProCategorie = this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCategorie);
                switch (vszPrtProCategorie)
                {
                    // A mileage line needs only the staff check. Whatever product code, amounts or
                    // flags the sheet gave are replaced by the fixed values below.
                    case "KM":
                        if (this.bTesteSiLigneXlPriseEnCompteCollabo(ref strXmlReadCmiArg, true))
                        {
                            bTesteSiLigneXlPriseEnCompteBisRet = true;
                            // Mileage lines carry no amounts here; only the distance in the
                            // quantity is kept, and the label is rebuilt from the place and that
                            // distance.
                            strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
                            strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
                            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = default;
                            strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            // The sheet's product columns 9 and 10 are overwritten, so every
                            // mileage line is grouped under product KM whatever those cells held.
                            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Frais kilométriques";
                            strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = "KM";
                            strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.ClassesDAO.Quadratus01.szRenvLibelleLigneProductionForKM(strXmlReadCmiArg.strPrt.vszPrtProLieu, strXmlReadCmiArg.strPrt.vlfPrtProNombre);
                        }
                        break;
                    // An expense line is accepted only for one of the five product codes below,
                    // tested after the staff check. The code has to match exactly, in upper case
                    // and with the space in FRAIS DEP; any other code leaves the line refused.
                    case "FM":
                        if (this.bTesteSiLigneXlPriseEnCompteCollabo(ref strXmlReadCmiArg, true))
                        {
                            switch (this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit))
                            {
                                case "FRAIS DEP":
                                    // Expense lines are kept only when the amount including tax is
                                    // not zero; that amount is used both as cost and as sale
                                    // price, so these lines are billed at cost.
                                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfMontantTTCFM) != 0.0)
                                    {
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Autres clients";
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Autres clients";
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        // For example, column 15 at 120 and column 16 at 20 give
                                        // cost 120, sale price 120 and VAT 20 on the line. The
                                        // quantity read from column 12 is kept as it is.
                                        strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = strXmlReadCmiArg.strZentera.vlfMontantTVAFM;
                                        strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                                        bTesteSiLigneXlPriseEnCompteBisRet = true;
                                    }
                                    break;
                                // Same amount rule and same amounts as FRAIS DEP; only the fixed
                                // text differs. That text replaces the line label from column 11
                                // as well as the product label.
                                case "PEAGE":
                                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfMontantTTCFM) != 0.0)
                                    {
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Péage Clients";
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Péage Clients";
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = strXmlReadCmiArg.strZentera.vlfMontantTVAFM;
                                        strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                                        bTesteSiLigneXlPriseEnCompteBisRet = true;
                                    }
                                    break;
                                // Handled like the two codes above. Both labels are overwritten
                                // with the fixed text, so any detail typed in column 11 is
                                // replaced on restaurant lines.
                                case "REST":
                                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfMontantTTCFM) != 0.0)
                                    {
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Restaurant Client";
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Restaurant Client";
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = strXmlReadCmiArg.strZentera.vlfMontantTVAFM;
                                        strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                                        bTesteSiLigneXlPriseEnCompteBisRet = true;
                                    }
                                    break;
                                // Same handling again under its own fixed text. Column 15 is the
                                // amount including tax and column 16 the VAT, as for every FM code
                                // on this template.
                                case "TRANSP":
                                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfMontantTTCFM) != 0.0)
                                    {
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Dép. Clients";
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Dép. Clients";
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = strXmlReadCmiArg.strZentera.vlfMontantTTCFM;
                                        strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = strXmlReadCmiArg.strZentera.vlfMontantTVAFM;
                                        strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                                        bTesteSiLigneXlPriseEnCompteBisRet = true;
                                    }
                                    break;
                                case "COMMENTAIRE":
                                    // A comment line needs text in its label rather than an
                                    // amount, and it is given zero amounts.
                                    if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelle)) > (long)0)
                                    {
                                        // Only the product label is fixed here. The line label
                                        // keeps the sheet text that made the line pass, so the
                                        // comment itself survives.
                                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Commentaire";
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
                                        strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
                                        strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = default;
                                        strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                        strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                                        bTesteSiLigneXlPriseEnCompteBisRet = true;
                                    }
                                    break;
                            }
                        }
                        break;
                    case "TP":
                        // A time line needs a product code or a product label; the place is
                        // cleared because it only has a meaning for mileage.
                        if (this.bTesteSiLigneXlPriseEnCompteCollabo(ref strXmlReadCmiArg, true) && (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit)) > (long)0 || Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit)) > (long)0))
                        {
                            bTesteSiLigneXlPriseEnCompteBisRet = true;
                            // The amounts are reset because strPrt is reused from row to row and
                            // may still hold the amounts set for an earlier FM or FD line. A time
                            // line gets its amounts later, not from this sheet.
                            strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
                            strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
                            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = default;
                            strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vszPrtProLieu = null;
                            // A non-zero flat-rate quantity marks the line as a flat-rate activity
                            // and also as not billable, so the hours are not billed a second time
                            // on top of the flat rate.
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite) != 0.0)
                            {
                                // For example, 7 hours with a flat-rate quantity of 1 give a
                                // flat-rate line that is not billable. With the flat-rate cell
                                // empty or 0, both flags are false and the 7 hours are billable.
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            }
                            else
                            {
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            }
                        }
                        break;
                    // With a staff code present, the code must still match the current member
                    // outside the staging pass. Passing false relaxes only the first rule, the one
                    // that requires a code.
                    case "FD":
                        bTesteSiLigneXlPriseEnCompteBisRet = this.bTesteSiLigneXlPriseEnCompteCollabo(ref strXmlReadCmiArg, false);
                        // A product code or a product label is still required. With both empty the
                        // line is refused even though the staff check passed, which also
                        // guarantees the label fallback below has something to use.
                        if (bTesteSiLigneXlPriseEnCompteBisRet && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit)) == (long)0 && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit)) == (long)0)
                        {
                            bTesteSiLigneXlPriseEnCompteBisRet = false;
                        }
                        if (bTesteSiLigneXlPriseEnCompteBisRet)
                        {
                            // An FD line without a staff member loses its link to a time line,
                            // since that link can only refer to a member's production.
                            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo)) == (long)0)
                            {
                                strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP = default;
                                strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = null;
                            }
                            // VAT, the flat-rate fields and the place are reset for every accepted
                            // FD line, since strPrt may still hold values from an earlier FM, KM
                            // or TP line.
                            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = default;
                            strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            strXmlReadCmiArg.strPrt.vszPrtProLieu = null;
                            // When a cost or a sale price is given, the line keeps those amounts
                            // and is marked as not to be revalued, so a later revaluation does not
                            // overwrite the sheet amounts. With both prices at zero, the amounts
                            // are left to the revaluation.
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfPrixRevientFD) != 0.0 || this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfPrixVenteFD) != 0.0)
                            {
                                // For example, a sale price of 150 in column 17 with a cost of 0
                                // in column 18 still counts as given. Cost 0 and sale 150 are kept
                                // and the line is frozen against revaluation.
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = strXmlReadCmiArg.strZentera.vlfPrixRevientFD;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = strXmlReadCmiArg.strZentera.vlfPrixVenteFD;
                                strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            }
                            else
                            {
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
                                strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            }
                            // The line label falls back to the product label, then to the product
                            // code, so a line that has passed is never left without a label.
                            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelle)) == (long)0)
                            {
                                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit)) != (long)0)
                                {
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
                                }
                                else
                                {
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProCodeProduit;
                                }
                            }
                        }
                        break;
                }
            }

            return bTesteSiLigneXlPriseEnCompteBisRet;
        }
        /// <summary>
        /// The code and the label fill each other in before the form defaults are applied, so a
        /// value found in the sheet always wins over a default. The order of these steps must be
        /// kept.
        /// </summary>
        private void AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Worked example: a mission code that is empty with the label AUDIT gives code AUDIT.
            // When both are empty they stay empty here, and the next two steps fill them from the
            // form defaults.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMission)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strPrt.vszPrtProLibelleMission;
            }
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleMission)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = strXmlReadCmiArg.strPrt.vszPrtProCodeMission;
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMission)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strZentera.szCodeMissionParDefautFrm;
            }
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleMission)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = strXmlReadCmiArg.strZentera.szLibelleMissionParDefautFrm;
            }

            // Entity and group have no label to borrow from, so they go straight to the form
            // defaults when empty. Templates V101 to V103 read neither column, so for them these
            // values come only from strPrt or the form.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeEntite)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = strXmlReadCmiArg.strZentera.szCodeEntiteParDefautFrm;
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = strXmlReadCmiArg.strZentera.szGroupeFacturationParDefautFrm;
            }

            // Only an empty line label takes the form default. An FD line has already taken its
            // product label or product code by this point, so it never reaches this default.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelle)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strZentera.szLibelleLigneTpsParDefautFrm;
            }
        }
        /// <summary>
        /// Same order as for the mission: the sheet code or label first, then the form defaults.
        /// </summary>
        private void AffecterCodeLibelleProduit(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
            }
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = strXmlReadCmiArg.strPrt.vszPrtProCodeProduit;
            }

            // After the two exchanges above, the product code and label are either both set or
            // both empty. These defaults therefore apply together: a line either keeps its sheet
            // product or takes the form defaults for both.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = strXmlReadCmiArg.strZentera.szCodeActiviteProduitParDefautFrm;
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit)) == (long)0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = strXmlReadCmiArg.strZentera.szLibelleActiviteProduitParDefautFrm;
            }
        }

        /// <summary>
        /// Reads the current sheet row into strPrt according to the chosen template, then checks
        /// and completes it. Returns false when the line must be skipped; for an unknown template
        /// it always returns false.
        /// </summary>
        private bool bTransfOneEnregExcelInPrt(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Starts false so that a template value with no branch below reaches the end
            // unchanged. Such a line skips the common finishing steps and is never staged.
            bool bTransfOneEnregExcelInPrtRet = false;
            bool bPrtProGuidVide = true;

            // The template number comes from the form through strZentera and stays the same for
            // every row of a run, so one sheet is always read with a single column layout.
            switch (strXmlReadCmiArg.strZentera.iChoixTypeImportExcel)
            {
                #region TemplateV101
                case (int)EnumChoixTypeImportExcel.TemplateV101:
                    // Column layout: 0 staff, 1 date, 2 file, 3 mission, 4 vintage, 5 product, 6
                    // line label, 7 quantity. Entity and group are not read and come from the form
                    // defaults.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 1));
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    // This template has only one mission column, so the same text is used as both
                    // code and label.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strPrt.vszPrtProLibelleMission;
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = strXmlReadCmiArg.strPrt.vszPrtProCodeProduit;
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6);
                    // The quantity text goes through vszFormateNombreWithSeparateurDecimalInArg,
                    // with the separator stored by PreparerImportDatasFromExcel, before
                    // vlfRenvoieDoubleWithString parses it.
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 7), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // Category and product type are fixed to TP, so this template only ever
                    // produces time lines and never reaches the category rules of the
                    // multi-category check.
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = "TP";
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                #endregion
                #region TemplateV102
                case (int)EnumChoixTypeImportExcel.TemplateV102:
                    // Same as TemplateV101 without the vintage column, so the later columns move
                    // one place left: 4 product, 5 line label, 6 quantity. The product label is
                    // not read from the sheet.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 1));
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strPrt.vszPrtProLibelleMission;
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true); 
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = "TP";
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                #endregion
                #region TemplateV103
                case (int)EnumChoixTypeImportExcel.TemplateV103:
                    // Minimal layout: 0 staff, 1 date, 2 file, 3 quantity. Mission, vintage and
                    // product are not read, so they come only from what strPrt already holds and
                    // from the form defaults.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg,1));
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    // Unlike the other templates, the quantity here is parsed without first
                    // putting in the local decimal separator.
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3), true, true);
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = "TP";
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                #endregion
                #region TemplateV104
                case (int)EnumChoixTypeImportExcel.TemplateV104:
                    // Full layout without categories: 0 entity, 1 group, 2 file, 3 mission code, 4
                    // mission label, 5 vintage, 6 staff, 7 date, 8 product code, 9 product label,
                    // 10 line label, 11 quantity.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 1);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier =  this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 7));
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 8);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 9);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 10);
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 11), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = "TP";
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                #endregion
                #region TemplateV105
                case (int)EnumChoixTypeImportExcel.TemplateV105:
                    // Same first twelve columns as TemplateV104, then the flat-rate quantity in
                    // column 12. Columns 13 to 19 are read only by the extra lines built once this
                    // main line is accepted.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg,1);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 7));
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 8);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 9);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 10);
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 11), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // Column 12 holds the flat-rate quantity of the main time line; the same
                    // column is reread later as the mileage cell for the extra lines.
                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 12), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // The place is cleared because the main line is a time line; the extra lines
                    // read it again from column 14.
                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;
                    // Same flat-rate rule as the TP category of the multi-category check. It is
                    // applied here directly because this template goes through the simpler check,
                    // which sets no flags.
                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite) != 0.0)
                    {
                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    }
                    else
                    {
                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    }
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = "TP";
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                 #endregion
                #region TemplateV201
                case (int)EnumChoixTypeImportExcel.TemplateV201:
                    // Layout: 0 entity, 1 group, 2 file, 3 mission code, 4 mission label, 5
                    // vintage, 6 staff, 7 date, 8 category, 9 product code, 10 product label, 11
                    // line label, 12 quantity, 13 flat-rate quantity, 14 place, then the amounts
                    // in 15 to 18.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 1);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 7));
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 8);
                    // The product type always copies the category, so a sheet category of FM gives
                    // product type FM as well.
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = strXmlReadCmiArg.strPrt.vszPrtProCategorie;
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 9);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 10);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 11);
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 12), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);                 
                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 13), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // The place is read for every category. The TP and FD rules clear it again, KM
                    // builds its label from it and FM keeps it as read.
                    strXmlReadCmiArg.strPrt.vszPrtProLieu = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 14);
                    // These amounts go into strZentera rather than strPrt, because the check for
                    // the multi-category template copies them onto the line only for the
                    // categories that use them.
                    strXmlReadCmiArg.strZentera.vlfMontantTTCFM = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 15), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strZentera.vlfMontantTVAFM = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 16), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strZentera.vlfPrixVenteFD = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 17), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strZentera.vlfPrixRevientFD = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 18), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // The defaults are filled only after the check because the FD and TP rules
                    // require a product from the sheet. Filling the form's default product first
                    // would let lines with no product pass.
                    bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompteBis(ref strXmlReadCmiArg);
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                        this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                    }
                    break;
                    #endregion
                #region TemplateV202
                case (int)EnumChoixTypeImportExcel.TemplateV202:
                    // This template reimports an earlier export, so it carries the record number,
                    // the GUIDs and the billing state of each line. Column 8 is never read.
                    strXmlReadCmiArg.strPrt.vlPrtNoEnreg = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 0), true, true);
                    // Layout: 0 record number, 1 entity, 2 group, 3 file, 4 mission code, 5
                    // mission label, 6 vintage, 7 staff, 9 date, 10 product type, 11 product code,
                    // 12 product label, 13 category, 15 place, 16 line label, 17 quantity. Columns
                    // 14, 18 and 19 are skipped like column 8.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 1);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 2);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 4);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 5);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 6);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 7);
                    strXmlReadCmiArg.strPrt.vPrtProDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 9));
                    // Product type and category come from separate columns here, unlike
                    // TemplateV201, where the type copies the category.
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 10);
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 11);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 12);
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 13);
                    strXmlReadCmiArg.strPrt.vszPrtProLieu = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 15);
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 16);
                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 17), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // Columns 20 to 38 carry the stored state of the line: the flat-rate flag and
                    // quantity, VAT, current state, invoice line number, the billing flags, the TP
                    // number and GUID, the line GUID, the Coa number and GUID, the billing comment
                    // and a deferred billing date.
                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 20), true, true);
                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 21), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 22), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 23);
                    // The invoice line number goes through the decimal-separator formatting before
                    // being parsed as an integer, like the flag cells. The record numbers in
                    // columns 0, 30 and 33 are parsed directly.
                    strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 24), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 25), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 26), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.viPrtAN = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 27), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.viPrtProForfaitFD = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 28), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true); 
                    strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 29), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 30), true, true);
                    strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 31);
                    strXmlReadCmiArg.strPrt.vszPrtProGuid = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 32);
                    strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 33), true, true);
                    strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 34);
                    strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 35);
                    strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 36));
                    strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 37), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    strXmlReadCmiArg.strPrt.viPrtProJustificatifFM = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 38), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    // The flag cells are read as numbers and then put back into a canonical
                    // boolean integer, so any non-zero value becomes the same true value.
                    strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable));
                    strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProLigneFacturee));
                    strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp));
                    strXmlReadCmiArg.strPrt.viPrtProJustificatifFM = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProJustificatifFM));
                    strXmlReadCmiArg.strPrt.viPrtAN = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtAN));
                    strXmlReadCmiArg.strPrt.viPrtProForfaitFD = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProForfaitFD));
                    strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable));
                    // A line that already refers to an invoice is always marked as billed,
                    // whatever the billed cell holds.
                    if (this.ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa) != 0)
                    {
                        strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    }
                    // Each known category is accepted and has its flat-rate data cleared, except
                    // TP and FOAC. TP keeps the data only when both the flag and the quantity are
                    // set, and FOAC is refused. Any other category, including an empty or null
                    // one, is refused.
                    switch (strXmlReadCmiArg.strPrt.vszPrtProCategorie)
                    {
                        case "FD":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "TP":
                            bTransfOneEnregExcelInPrtRet = true;
                            // For example, a flag of 1 with quantity 0 gives a plain billable time
                            // line. A flag of 1 with quantity 2 gives a flat-rate line marked not
                            // billable, overriding whatever column 25 held.
                            if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strPrt.viPrtProForfaitActivite) && this.ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite) != 0.0)
                            {
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            }
                            else
                            {
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            }
                            break;
                        case "BU":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "LI":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "FM":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "KM":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "AN":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        // Flat-rate activity lines are never imported from this template.
                        case "FOAC":
                            bTransfOneEnregExcelInPrtRet = false;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        case "FAE":
                            bTransfOneEnregExcelInPrtRet = true;
                            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
                            break;
                        default:
                            bTransfOneEnregExcelInPrtRet = false;
                            break;
                    }
                    if (bTransfOneEnregExcelInPrtRet)
                    {
                        // Every accepted category, FD included, then needs a staff code, because
                        // this template uses the common check with the staff code required, unlike
                        // the FD rule of TemplateV201.
                        bTransfOneEnregExcelInPrtRet = this.bTesteSiLigneXlPriseEnCompte(ref strXmlReadCmiArg);
                        if (bTransfOneEnregExcelInPrtRet)
                        {
                            this.AffecterCodeLibelleMissionEntiteGroupeLibelleLigne(ref strXmlReadCmiArg);
                            this.AffecterCodeLibelleProduit(ref strXmlReadCmiArg);
                        }
                    }
                    // The GUID from the sheet is kept only for an accepted line, so reimporting an
                    // exported line keeps its identity; every other accepted line gets a new GUID.
                    if (bTransfOneEnregExcelInPrtRet && Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuid)) > 0)
                    {
                        bPrtProGuidVide = false;
                    }
                    break;
                    #endregion
            }

            if (bTransfOneEnregExcelInPrtRet)
            {
                // The month field is set from the line date; keeping them equal is left to the
                // later grouping of production lines.
                strXmlReadCmiArg.strPrt.vPrtMois = strXmlReadCmiArg.strPrt.vPrtProDate;
                if (bPrtProGuidVide)
                {
                    strXmlReadCmiArg.strPrt.vszPrtProGuid = this.ClassesDAO.CopyLibrary.szCreateGUID(true);
                }
                // The run key is copied into both the staging line and strXmlReadTP, so every line
                // staged in one member pass carries the same key.
                strXmlReadCmiArg.strXmlReadTP.szProCollaboDateHeureXML = strXmlReadCmiArg.strZentera.szCollaboDateHeureXML;
                strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML = strXmlReadCmiArg.strZentera.szCollaboDateHeureXML;
                // Each accepted line is staged as an insert and numbered one after the other
                // within the current run.
                strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";
                // Worked example: the member pass resets the counter to 0, so the first accepted
                // line is numbered 1. A TemplateV105 row that adds a KM and a PEAGE line uses 2
                // and 3, and the next main line gets 4. A refused line leaves the counter
                // unchanged.
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = strXmlReadCmiArg.strPrt.vlPrtNoEnreg + 1;
            }

            return bTransfOneEnregExcelInPrtRet;
        }

        /// <summary>
        /// Builds one extra line from a single cell of the current row. Type 1 needs a non-zero
        /// amount and type 2 needs a non-empty text; any other type adds nothing. The other fields
        /// are still those of the main line.
        /// </summary>
        private void TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref StruXmlReadCmi strXmlReadCmiArg, string szCodeCategorieProArg, string szCodeCategoriePrdArg, string szCodeProduitArg, int lNoEnregColInXlsArg, int iTypeVarArg)
        {
            // The amount stays null for a text cell and the text stays empty for an amount cell. A
            // COMMENTAIRE line therefore uses only the text, and the other extra lines only the
            // amount.
            double? vlfMontat_CelluleXls = default;
            bool bTransfert = false;
            string vszLibelleCeluleXls = "";

            switch (iTypeVarArg)
            {
                case 1:
                    // A cell that parses to 12.5 adds a line; one that gives 0 or no number adds
                    // none, so blank expense columns produce no extra lines.
                    vlfMontat_CelluleXls = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, lNoEnregColInXlsArg), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    if (this.ClassesDAO.CopyLibrary.lfNullZero(vlfMontat_CelluleXls) != 0.0)
                    {
                        bTransfert = true;
                    }
                    break;
                case 2:
                    vszLibelleCeluleXls = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, lNoEnregColInXlsArg);
                    if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(vszLibelleCeluleXls)) > 0)
                    {
                        bTransfert = true;
                    }
                    break;
                default:
                    bTransfert = false;
                    break;
            }

            if (bTransfert)
            {
                // Column 14 is read as the place for every extra line, though only the mileage
                // label uses it.
                strXmlReadCmiArg.strPrt.vszPrtProLieu = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 14);
                // A category other than KM and FM, or an FM code outside the five below, still
                // gets its category, type and product code set and is added. It keeps whatever
                // label, quantity and amounts strPrt still holds.
                switch (szCodeCategorieProArg)
                {
                    case "KM":
                        // For KM the cell value is the distance and becomes the quantity. No cost
                        // or sale price is set here.
                        strXmlReadCmiArg.strPrt.vlfPrtProNombre = vlfMontat_CelluleXls;
                        strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Frais kilométriques";
                        strXmlReadCmiArg.strPrt.vszPrtProLibelle = this.ClassesDAO.Quadratus01.szRenvLibelleLigneProductionForKM(strXmlReadCmiArg.strPrt.vszPrtProLieu, strXmlReadCmiArg.strPrt.vlfPrtProNombre);
                        strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        break;
                    case "FM":
                        switch (szCodeProduitArg)
                        {
                            case "FRAIS DEP":
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Autres clients";
                                strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
                                // Expense lines are written as one unit, with the cell amount as
                                // both cost and sale price.
                                strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                break;
                            case "PEAGE":
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Péage Clients";
                                strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
                                strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                break;
                            case "REST":
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Restaurant Client";
                                strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
                                strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                break;
                            case "TRANSP":
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Dép. Clients";
                                strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit;
                                strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                // For example, a TRANSP cell of 35 gives quantity 1, cost 35 and
                                // sale price 35 under the label Dép. Clients.
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = vlfMontat_CelluleXls;
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                break;
                            case "COMMENTAIRE":
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = "Commentaire";
                                // The text from column 19 becomes the line label, with quantity 1
                                // and both prices cleared, so a comment line never adds to the
                                // amounts.
                                strXmlReadCmiArg.strPrt.vszPrtProLibelle = vszLibelleCeluleXls;
                                strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
                                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
                                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                break;
                        }
                        break;
                }
                // These three values are set after the switch and override the TP values of the
                // main line. The next main row sets category and type back to TP in its own branch
                // and rereads the product code from column 8.
                strXmlReadCmiArg.strPrt.vszPrtProCategorie = szCodeCategorieProArg;
                strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = szCodeCategoriePrdArg;
                strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = szCodeProduitArg;
                // Each extra line takes the next record number and its own new GUID, so it never
                // collides with the main line it is built from.
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = strXmlReadCmiArg.strPrt.vlPrtNoEnreg + 1;
                strXmlReadCmiArg.strPrt.vszPrtProGuid = this.ClassesDAO.CopyLibrary.szCreateGUID(true);
                // The extra line gets no acceptance check of its own. Its date, file, staff code,
                // mission, vintage, month, run key and action flag are those already accepted and
                // completed for the main line of the same row.
                this.ClassesDAO.RecupXmlTP01.AddEnregInTempProd(strXmlReadCmiArg, strXmlReadCmiArg.strZentera.bNewVersionBaseSql);
            }
        }
        /// <summary>
        /// Handles one sheet row during a member pass. The main line is checked, completed and
        /// staged first, and then, for TemplateV105 only, up to six extra lines are built from the
        /// same row.
        /// </summary>
        private void TransfOneEnregExcelInPrtOneCollabo(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            if (this.bTransfOneEnregExcelInPrt(ref strXmlReadCmiArg))
            {
                this.ClassesDAO.RecupXmlTP01.AddEnregInTempProd(strXmlReadCmiArg, strXmlReadCmiArg.strZentera.bNewVersionBaseSql);
                // The extra lines are added only after the main time line has been accepted, so a
                // row whose time line is refused adds no expenses.
                if (strXmlReadCmiArg.strZentera.iChoixTypeImportExcel == (int)EnumChoixTypeImportExcel.TemplateV105)
                {
                    // Arguments in order: category, product type, product code, column and cell
                    // kind, where kind 1 is an amount and kind 2 a text. Columns 13 to 19 are
                    // fixed to the TemplateV105 layout.
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "KM", "KM", "KM", 13, 1);
                    // The calls run in a fixed order, so the record numbers follow it: KM from
                    // column 13, then travel, toll, restaurant and other expenses from columns 15
                    // to 18, then the comment.
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "FM", "FM", "TRANSP", 15, 1);
                    // Signalement Frais péages
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "FM", "FM", "PEAGE", 16, 1);
                    // Signalement Frais restors
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "FM", "FM", "REST", 17, 1);
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "FM", "FM", "FRAIS DEP", 18, 1);
                    // Signalement commentaire
                    this.TransfOneEnregExcelInPrtOneCollaboFOACFMKM(ref strXmlReadCmiArg, "FM", "FM", "COMMENTAIRE", 19, 2);
                }
            }
        }

        /// <summary>
        /// Clears the fields the templates fill, so no value from the previous staff member can
        /// leak into the first line read.
        /// </summary>
        private void SetNullFieldsStruTempProd(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The record number, category, product type, GUIDs, links and billing flags of
            // TemplateV202 are not cleared here. Each branch that uses them sets them again on
            // every row.
            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = default;
            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = default;
            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = default;
            strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = default;
            strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = default;
            strXmlReadCmiArg.strPrt.vszPrtProLieu = null;
            strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = default;
            strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = default;
            strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeMission = null;
            strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = null;
            strXmlReadCmiArg.strPrt.vPrtProDate = default;
            strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = null;
            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = null;
            strXmlReadCmiArg.strPrt.vszPrtProLibelle = null;
            strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation = null;
            strXmlReadCmiArg.strPrt.vlfPrtProNombre = default;
        }
        /// <summary>
        /// Runs one member pass. It builds the run key, resets the row index and record counter,
        /// clears the line, opens the staging recordset, handles every sheet row, closes the
        /// recordset, and returns the result of the production transfer.
        /// </summary>
        private bool bLoadDatasFromFileExcelOneCollabo(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bLoadDatasFromFileExcelOneCollaboRet;
            bool bEnregOk;

            this.ClassesDAO.Quadratus01.SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            // Despite its name, this variable holds the run key being built; the line category is
            // not involved.
            string vszPrtProCategorie = "RecupFileExcel.";
            string vszCodeCollaboCurrentRet;
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strZentera.szCodeCollaboCurrent)) > 0)
            {
                vszPrtProCategorie = vszPrtProCategorie + strXmlReadCmiArg.strZentera.szCodeCollaboCurrent;
                vszCodeCollaboCurrentRet = strXmlReadCmiArg.strZentera.szCodeCollaboCurrent;
            }
            else
            {
                // An empty current code is shown in the counter and written into the key as FD, so
                // such a run is still told apart from a member's run.
                vszPrtProCategorie = vszPrtProCategorie + "FD";
                vszCodeCollaboCurrentRet = "FD";
            }
            // The run key is made of the staff member, or FD when there is none, the date and the
            // time; all lines of one run share it, so the time resolution decides whether two runs
            // close together can be told apart.
            vszPrtProCategorie = vszPrtProCategorie + "." + this.ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(this.ClassesDAO.CopyLibrary.vDateJour()) + "." + this.ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(this.ClassesDAO.CopyLibrary.vHeureCourante());
            strXmlReadCmiArg.strZentera.szCollaboDateHeureXML = vszPrtProCategorie;
            strXmlReadCmiArg.strZentera.lNoLigneExcel = 0;
            // Numbering restarts with each member pass, so every member's staged lines are
            // numbered from 1.
            strXmlReadCmiArg.strPrt.vlPrtNoEnreg = 0;
            this.SetNullFieldsStruTempProd(ref strXmlReadCmiArg);
            strXmlReadCmiArg.strPrt.vszPrtNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
            // OuvrirRecordSetPrt and CloseRecordSetRcdDest bracket the loop, so every line that
            // AddEnregInTempProd adds during the loop falls between them.
            this.ClassesDAO.RecupXmlTP01.OuvrirRecordSetPrt(strXmlReadCmiArg);
            if (strXmlReadCmiArg.strZentera.clsForDataComboXls.lRecordCount() > 0)
            {
                // MoveFirst and the reset of lNoLigneExcel to 0 go together: the cursor decides
                // when to stop and the index decides which row is read.
                strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveFirst();
                bEnregOk = false;
                while (!bEnregOk)
                {
                    if (!strXmlReadCmiArg.strZentera.clsForDataComboXls.EOF())
                    {
                        this.ClassesDAO.Quadratus01.AffCpteurRecupZentera(ref strXmlReadCmiArg, "Collaborateur : " + vszCodeCollaboCurrentRet);
                        this.TransfOneEnregExcelInPrtOneCollabo(ref strXmlReadCmiArg);
                        // The row index has to move forward with the cursor, because the cells are
                        // read by this index and not through the cursor.
                        strXmlReadCmiArg.strZentera.lNoLigneExcel = strXmlReadCmiArg.strZentera.lNoLigneExcel + 1;
                        strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveNext();
                    }
                    else
                    {
                        bEnregOk = true;
                    }
                }
            }
            // The staging recordset is closed before the transfer into production, so every staged
            // row is written first.
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);

            // The transfer receives the raw current code, not the FD text used in the key, so an
            // empty code reaches it unchanged.
            bLoadDatasFromFileExcelOneCollaboRet = this.ClassesDAO.Quadratus01.bTransfertProdTempInProductionForQuadratusExcel(ref strXmlReadCmiArg, strXmlReadCmiArg.strZentera.szCodeCollaboCurrent);

            return bLoadDatasFromFileExcelOneCollaboRet;
        }

        /// <summary>
        /// Staging pass: reads the whole sheet once with the staff filter off and records the staff
        /// codes of accepted lines in TempCollabo, which then drives one member pass per code.
        /// </summary>
        private void TransfererAllCollabosInTempCollabo(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            this.ClassesDAO.Quadratus01.SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            // Earlier TempCollabo rows under this application code are deleted before the
            // recordset is reopened, so only the codes of this sheet drive the member passes.
            this.ClassesDAO.SupprTablesTemp01.SupprTempCollabo(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strZentera.szCodeAppliForPrt);
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTco, strXmlReadCmiArg.strArg);
            // While this flag is set, the line check skips the match against the current staff
            // member, because no member has been chosen yet; it must be cleared before the
            // per-member pass.
            strXmlReadCmiArg.strZentera.bLectureXlsForTco = true;
            strXmlReadCmiArg.strZentera.szCodeCollaboCurrent = null;
            strXmlReadCmiArg.strZentera.lNoLigneExcel = 0;
            // Numbering and the memory of the previous code both restart here. The memory starts
            // null, so the comparison below starts from no code.
            strXmlReadCmiArg.strTco.vlTcoNoEnreg = 0;
            strXmlReadCmiArg.strTco.vszTcoNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
            strXmlReadCmiArg.strTco.vszTcoCodeCollabo = null;
            if (strXmlReadCmiArg.strZentera.clsForDataComboXls.lRecordCount() > 0)
            {
                strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveFirst();
                bool bEnregOk = false;
                while (!bEnregOk)
                {
                    if (!strXmlReadCmiArg.strZentera.clsForDataComboXls.EOF())
                    {
                        this.ClassesDAO.Quadratus01.AffCpteurRecupZentera(ref strXmlReadCmiArg, "Collaborateurs");
                        // A staging row is written only when the staff code differs from the
                        // previous accepted line, so a sheet sorted by staff member gives one row
                        // per member, while an unsorted sheet gives repeated codes that the later
                        // Distinct query folds together.
                        if (this.bTransfOneEnregExcelInPrt(ref strXmlReadCmiArg) && this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strTco.vszTcoCodeCollabo) != this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo))
                        {
                            // For example, accepted lines with codes A, A, B, A write rows 1 A, 2
                            // B and 3 A, and the later Distinct query returns the two codes A and
                            // B.
                            strXmlReadCmiArg.strTco.vlTcoNoEnreg = strXmlReadCmiArg.strTco.vlTcoNoEnreg + 1;
                            strXmlReadCmiArg.strTco.vszTcoCodeCollabo = strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo;
                            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTco, strXmlReadCmiArg.strArg);
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTco.rcdDest, "tcoNoPoste", strXmlReadCmiArg.strTco.vszTcoNoPoste);
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTco.rcdDest, "tcoCodeApplication", strXmlReadCmiArg.strZentera.szCodeAppliForPrt);
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestTco.rcdDest, "tcoNoEnreg", strXmlReadCmiArg.strTco.vlTcoNoEnreg);
                            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTco.rcdDest, "tcoCodeCollabo", this.ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strTco.vszTcoCodeCollabo));
                            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTco, strXmlReadCmiArg.strArg);
                        }
                        // Incremented for every row, accepted or not, so the index stays equal to
                        // the cursor position.
                        strXmlReadCmiArg.strZentera.lNoLigneExcel = strXmlReadCmiArg.strZentera.lNoLigneExcel + 1;
                        strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveNext();
                    }
                    else
                    {
                        bEnregOk = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTco, strXmlReadCmiArg.strArg);
        }
        /// <summary>
        /// Member passes: one full reread of the sheet for each distinct staged code, in the order
        /// the query returns them.
        /// </summary>
        private void TransfererAllCollabosWithTempCollaboInPrt(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szSqlSelect;
            ADODB.Recordset objRcdTco = new ADODB.Recordset();
            // Clearing the flag turns the staff filter back on, so each later pass keeps only
            // lines of the member taken from TempCollabo.
            strXmlReadCmiArg.strZentera.bLectureXlsForTco = false;
            // Distinct gives one pass per staff member even when the staging pass wrote several
            // runs of the same code; each pass rereads the whole sheet and keeps only that
            // member's lines.
            szSqlSelect = "Select Distinct tcoCodeCollabo From TempCollabo ";
            // Only rows of this user and of the application code set in
            // PreparerImportDatasFromExcel are read, the same two values the staging pass wrote.
            szSqlSelect += "WHERE tcoNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);
            szSqlSelect = szSqlSelect + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlSelect = szSqlSelect + "tcoCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeAppliForPrt, false);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRcdTco, szSqlSelect, strXmlReadCmiArg.strArg);
            if (objRcdTco.RecordCount > 0)
            {
                objRcdTco.MoveFirst();
                bool bEnregOk = false;
                while (!bEnregOk)
                {
                    if (!objRcdTco.EOF)
                    {
                        // Setting the current code switches the staff filter of the line checks to
                        // this member for the pass that follows.
                        strXmlReadCmiArg.strZentera.szCodeCollaboCurrent = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRcdTco, "tcoCodeCollabo");
                        // A failed transfer for one staff member stops the loop, so the staff
                        // members after it are not imported at all; the ones already transferred
                        // stay transferred.
                        if (!this.bLoadDatasFromFileExcelOneCollabo(ref strXmlReadCmiArg))
                        {
                            bEnregOk = true;
                        }
                        objRcdTco.MoveNext();
                    }
                    else
                    {
                        bEnregOk = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(objRcdTco);
        }
        /// <summary>
        /// Set-up shared by both imports. It stores the decimal separator, opens the SQL Server
        /// database, and then opens the sheet through a second ADO connection and loads it into
        /// clsForDataComboXls, which every later pass reads.
        /// </summary>
        private void PreparerImportDatasFromExcel(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The reader object is local to this method; only its connection string and command
            // are carried on, through strZentera.
            BillingDAO.Libraries.ClsOpenXlsWithAdo01 clsOpenExcelForZentera = new BillingDAO.Libraries.ClsOpenXlsWithAdo01(this.ArgumentsDAO, this.ClassesDAO);
            // Séparateur de décimal à utiliser pour importation
            strXmlReadCmiArg.strReadXml.szDecimalSeparator = this.ClassesDAO.CopyLibrary.szGetDecimalSeparator();

            // This import always works against the SQL Server database; the code set here tags
            // every staging row and every delete of staging rows.
            strXmlReadCmiArg.strZentera.bNewVersionBaseSql = true;
            strXmlReadCmiArg.strZentera.szCodeAppliForPrt = "IMPORT_TEMPS";
            strXmlReadCmiArg.bSqlServer = true;
            // The database is opened before the sheet, so a failure here happens before the Excel
            // file is touched.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            // The form's sheet name and file path are given to the reader before
            // PrepareConnAndCommand, and its gszConn and gszCommand are read only after that call.
            clsOpenExcelForZentera.gvszNameFeuilleExcelVpdFrm = strXmlReadCmiArg.strZentera.szNameFeuilleExcelFrm;
            clsOpenExcelForZentera.gvszPathFileNameExcelVpdFrm = strXmlReadCmiArg.strZentera.szPathFileNameExcelFrm;
            clsOpenExcelForZentera.PrepareConnAndCommand();
            strXmlReadCmiArg.strZentera.ObjetConnection.ConnectionString = clsOpenExcelForZentera.gszConn;
            strXmlReadCmiArg.strZentera.ObjetConnection.Open();
            // The Excel provider addresses a whole sheet as its name followed by "$", so the sheet
            // name chosen on the form must not already carry that suffix.
            strXmlReadCmiArg.strZentera.clsForDataComboXls.LoadDatas(strXmlReadCmiArg.strZentera.ObjetConnection, clsOpenExcelForZentera.gszCommand, strXmlReadCmiArg.strZentera.szNameFeuilleExcelFrm + "$");
        }
        /// <summary>
        ///   Date de modif : {ms/mm/aaaa}  dd/06/2012
        ///   Pour import en un temps 
        ///   Recuperer les infomations du Feuille Excel xls et les tranferer dans TempProd
        ///   puis de lancer le transfert dans Prt pour un seul Collaborateur</summary>
        public void LancerRecupererDonneesTempsFromFileExcel(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                this.PreparerImportDatasFromExcel(ref strXmlReadCmiArg);
                // The staging pass has to come first. The member passes take their codes from
                // TempCollabo and turn back on the staff filter that the staging pass turns off.
                this.TransfererAllCollabosInTempCollabo(ref strXmlReadCmiArg);
                // If one member's transfer fails, this call returns with the remaining members
                // untouched, and the method still goes on to close the database and correct the
                // GUIDs.
                this.TransfererAllCollabosWithTempCollaboInPrt(ref strXmlReadCmiArg);
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
                // The production GUIDs are corrected only after the database has been closed, on
                // the whole production.
                this.ClassesDAO.CorrigerGUID01.LancerCorrigerLignesProduction(strXmlReadCmiArg.strArg, true);
                this.ArgumentsDAO.CacherFenFrmMain01();
            }
            catch (Exception excep)
            {
                // The Excel row number is shown to help locate the line that failed. It is the row
                // reached in the last pass, which may be a later read of the sheet and not the
                // pass in which the error happened.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerRecupererDonneesTempsFromFileExcel", "No ligne Excel " + System.Convert.ToString(strXmlReadCmiArg.strZentera.lNoLigneExcel), EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion

        #region Transferer Excel dans TempHistoCollaborateur puis dans Collaborateur
        /// <summary>
        /// For each distinct staff code staged under this user and szCodeAppliImportTemps, calls
        /// procGITransfererThcVersHcoSaisie once with the user, that code and the staff member.
        /// </summary>
        private void TransfererDatasHistoCollThcToHco(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szSqlSelect;
            ADODB.Recordset objRcdThc = new ADODB.Recordset();
            strXmlReadCmiArg.lEcartCpteur = 1;
            szSqlSelect = "Select Distinct thcCodeCollabo From TempHistoCollaborateur ";
            // These filter values are the same as the ones
            // LoadDatasFromFileExcelDatasHistoCollIntoThc writes into thcNoPoste and
            // thcCodeApplication, so the loop sees only rows staged by this run's user and code.
            szSqlSelect += "WHERE thcNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);
            szSqlSelect = szSqlSelect + Strings.Space(1) + "And" + Strings.Space(1);
            szSqlSelect = szSqlSelect + "thcCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.szCodeAppliImportTemps, false);
            szSqlSelect = szSqlSelect + Strings.Space(1) + "And" + Strings.Space(1);
            // Rows without a staff member are left out, because the procedure transfers one staff
            // member at a time.
            szSqlSelect += "IsNull(thcCodeCollabo, '') <> ''";
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRcdThc, szSqlSelect, strXmlReadCmiArg.strArg);
            if (objRcdThc.RecordCount > 0)
            {
                objRcdThc.MoveFirst();
                bool bEnregOk = false;
                while (!bEnregOk)
                {
                    if (!objRcdThc.EOF)
                    {
                        strXmlReadCmiArg.strZentera.szCodeCollaboCurrent = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRcdThc, "thcCodeCollabo");
                        this.ClassesDAO.Quadratus01.AffCpteurRecupZentera(ref strXmlReadCmiArg, "Collaborateur : " + strXmlReadCmiArg.strZentera.szCodeCollaboCurrent);
                        // EXECUTE procGITransfererThcVersHcoSaisie
                        szSqlSelect = "EXECUTE procGITransfererThcVersHcoSaisie ";
                        // szRenvChaineSQL is called with true for each parameter that is followed
                        // by another and with false for the last, building the procedure's
                        // argument list in order: user, application code, staff code.
                        szSqlSelect += this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), true);
                        szSqlSelect += this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.szCodeAppliImportTemps, true);
                        szSqlSelect += this.ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeCollaboCurrent, false);
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSelect, strXmlReadCmiArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        objRcdThc.MoveNext();
                    }
                    else
                    {
                        bEnregOk = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(objRcdThc);
        }
        /// <summary>
        /// Copies every sheet row into TempHistoCollaborateur, one staging row per Excel row and
        /// with no row filter. Only the fiscal power code is checked, against the product table.
        /// </summary>
        private void LoadDatasFromFileExcelDatasHistoCollIntoThc(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bEnregOk;
            string vszCodeVehiculeCurrentRet;
            // These table objects are created once and reused for every row; each lookup sets the
            // code and the category number again before searching.
            TableCategorieFamille objTableCategorieFamilleRet = new TableCategorieFamille();
            TableProduits objTableProduitsRet = new TableProduits();
            TableProduitTer objTableProduitTerRet = new TableProduitTer();
            TableProduitAutre objTableProduitAutreRet = new TableProduitAutre();

            this.ClassesDAO.Quadratus01.SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);

            // Charger les puissances fiscales des voitures
            objTableCategorieFamilleRet.vszCafCodeCategorie = "PUISS_FISCALE_VEHIC";
            // The category record found here is kept for the whole sheet: its vlCafNoEnreg limits
            // every power-code search to that category.
            this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strXmlReadCmiArg.strArg, objTableCategorieFamilleRet);
            strXmlReadCmiArg.strZentera.lNoLigneExcel = 0;
            // The staging rows of this user and this code are deleted first, so rows from an
            // earlier import are not transferred again.
            this.ClassesDAO.SupprTablesTemp01.SupprTempHistoCollaborateur(strXmlReadCmiArg.strArg, strXmlReadCmiArg.szCodeAppliImportTemps, null);
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strRcdDestThc, strXmlReadCmiArg.strArg);
            if (strXmlReadCmiArg.strZentera.clsForDataComboXls.lRecordCount() > 0)
            {
                strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveFirst();
                bEnregOk = false;
                while (!bEnregOk)
                {
                    if (!strXmlReadCmiArg.strZentera.clsForDataComboXls.EOF())
                    {
                        this.ClassesDAO.Quadratus01.AffCpteurRecupZentera(ref strXmlReadCmiArg, "Données : " + System.Convert.ToString(strXmlReadCmiArg.strZentera.lNoLigneExcel));
                        this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestThc, strXmlReadCmiArg.strArg);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcCodeApplication", strXmlReadCmiArg.szCodeAppliImportTemps);
                        // The Excel row index is used as the record number, so the numbers start
                        // at 0 and follow the order of the sheet.
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcNoEnreg", strXmlReadCmiArg.strZentera.lNoLigneExcel);
                        // Columns read: 3 staff, 9 and 10 start and end dates, 11 and 12 hourly
                        // cost and sale price, 13 power code, 14 cost per km, 15 post number, 16
                        // valuation coefficient, 17 vehicle type, 18 registration. Columns 0 to 2
                        // and 4 to 8 are not used.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcCodeCollabo", this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 3));
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcDateDebut", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 9)));
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcDateFin", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 10)));
                        // These numbers are parsed directly, without the decimal-separator step
                        // that the time import applies before parsing.
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcPrixRevientHoraire", this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 11), true, true));
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcPrixVenteHoraire", this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 12), true, true));
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcPrixRevientKilometrique", this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 14), true, true));
                        vszCodeVehiculeCurrentRet = this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 13);
                        if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(vszCodeVehiculeCurrentRet)) > 0)
                        {
                            objTableProduitsRet.vszPrdCodeProduit = vszCodeVehiculeCurrentRet;
                            objTableProduitsRet.vlPrdNoEnregCaf = objTableCategorieFamilleRet.vlCafNoEnreg;
                            // The power code is looked up as given and then in its completed form
                            // from szCompleteJMASMH with a length of 2. When neither form is found
                            // it is stored as null, so the row is still imported without a power
                            // code.
                            if (!this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strXmlReadCmiArg.strArg, objTableProduitsRet, objTableProduitTerRet, objTableProduitAutreRet))
                            {
                                vszCodeVehiculeCurrentRet = this.ClassesDAO.CopyLibrary.szCompleteJMASMH(vszCodeVehiculeCurrentRet, 2);
                                objTableProduitsRet.vszPrdCodeProduit = vszCodeVehiculeCurrentRet;
                                objTableProduitsRet.vlPrdNoEnregCaf = objTableCategorieFamilleRet.vlCafNoEnreg;
                                if (!this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strXmlReadCmiArg.strArg, objTableProduitsRet, objTableProduitTerRet, objTableProduitAutreRet))
                                {
                                    vszCodeVehiculeCurrentRet = null;
                                }
                            }
                        }
                        else
                        {
                            // An empty power cell is stored as null, the same as a code that was
                            // not found in either form.
                            vszCodeVehiculeCurrentRet = null;
                        }
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcCodePuissanceFiscale", vszCodeVehiculeCurrentRet);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcTypeVehicule", this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 17));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcNumeroMineralogique", this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 18));
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcCoefficientValorisation", this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 16), true, true));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestThc.rcdDest, "thcNumeroPoste", this.szRenvOneCelluleExcelRecupTemps(ref strXmlReadCmiArg, 15));
                        this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestThc, strXmlReadCmiArg.strArg);
                        strXmlReadCmiArg.strZentera.lNoLigneExcel = strXmlReadCmiArg.strZentera.lNoLigneExcel + 1;
                        strXmlReadCmiArg.strZentera.clsForDataComboXls.MoveNext();
                    }
                    else
                    {
                        bEnregOk = true;
                    }
                }
            }
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestThc, strXmlReadCmiArg.strArg);
        }
        /// <summary>
        ///   Date de modif : {ms/mm/aaaa}  04/07/2012
        ///   Import Excel dans TempHistoCollaborateur
        ///   Puis de lancer le transfert dans HistoCollaborateurWithPuiss</summary>
        public void LancerRecupererDatasHistoCollFromFileExcel(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                // Shares the set-up with the time import, including the database connection and
                // IMPORT_TEMPS in szCodeAppliForPrt. This flow does not use that code and tags its
                // rows with szCodeAppliImportTemps instead.
                this.PreparerImportDatasFromExcel(ref strXmlReadCmiArg);
                // The whole sheet is staged first and transferred afterwards, one staff member at
                // a time, by the stored procedure.
                this.LoadDatasFromFileExcelDatasHistoCollIntoThc(ref strXmlReadCmiArg);
                this.TransfererDatasHistoCollThcToHco(ref strXmlReadCmiArg);
                this.ArgumentsDAO.CacherFenFrmMain01();
            }
            catch (Exception excep)
            {
                // The row number shown is the last index reached. If the failure came in the
                // stored-procedure step, the loading loop has already finished and the number
                // equals the sheet's row count rather than a real row.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "LancerRecupererDatasHistoCollFromFileExcel", "No ligne Excel " + System.Convert.ToString(strXmlReadCmiArg.strZentera.lNoLigneExcel), EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion
    }
}
