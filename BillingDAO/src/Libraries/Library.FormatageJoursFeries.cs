/*
 * Helper routines of the Library class for rounding, text cleanup, fixed-width field building,
 * numeric validation of WinForms text boxes, colour conversion and holiday tests. Most methods
 * hold no state and rely on ClassesDAO.CopyLibrary for null tests and conversions. The only shared
 * state they touch is ArgumentsDAO.StruDecimalisation, which SetCodePaysAndDecimalesForMonnaie
 * refreshes before each format string is read. Fixed-width fields go through szCompChpVsiGttt,
 * which cleans control characters with szEpurStringConstants and then pads or cuts them through
 * szCompleteChampNumVsi. Text-box validation normalises the typed text, checks it with the bounded
 * double test, and then either writes the formatted value back into the control or clears it.
 * Holiday tests combine fixed day/month pairs with movable dates offset from
 * vCalcDateDimanchePaques, and bDateFerieeWeekEnd adds Saturday and Sunday on top.
 */
using BillingDAO.ConstantsTypes;
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.VisualBasic;
using Common = BillingDAO.ConstantsTypes.Common;
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    public partial class Library
    {

        /// <summary>
        /// Chooses a rounding helper by the requested number of decimals: 0, 1, 2 and 3 each have
        /// their own helper. Null and any other count, such as 5 or -1, fall back to the
        /// two-decimal helper.
        /// </summary>
        public double lfMoneyRounded(double lfNbreArg, int? viNbreDecimalesArg)
        {
            if (viNbreDecimalesArg == null)
                return lfMoneyRoundedDeuxDecimales(lfNbreArg);

            switch (viNbreDecimalesArg)
            {
                case 0:
                    return lfMoneyRoundedZeroDecimale(lfNbreArg);

                case 1:
                    return lfMoneyRoundedUneDecimale(lfNbreArg);

                case 2:
                    return lfMoneyRoundedDeuxDecimales(lfNbreArg);

                case 3:
                    return lfMoneyRoundedTroisDecimales(lfNbreArg);

                default:
                    return lfMoneyRoundedDeuxDecimales(lfNbreArg);

            }
        }

        public string szEpurStringConstants(string szChaineArg)
        {
            // The result is rebuilt one character at a time from a 1-based index, because
            // Strings.Mid and Strings.Len count from 1. Strings.Len gives 0 for a null string, so
            // null input skips the loop.
            string szEpurStringConstantsRet = "";
            int lcptArg = 1;
            while (lcptArg <= Strings.Len(szChaineArg))
            {
                // Each single character is compared with six Common control-character constants. A
                // match is replaced by exactly one space, so the string keeps its length; any
                // other character is copied unchanged.
                switch (Strings.Mid(szChaineArg, lcptArg, 1))
                {
                    case Common.DEF_SZ_CARRIAGE_RETURN_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    case Common.DEF_SZ_LINE_FEED_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    case Common.DEF_SZ_FORM_FEED_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    case Common.DEF_SZ_NULL_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    case Common.DEF_SZ_TAB_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    case Common.DEF_SZ_VERTICAL_TAB_LF:
                        szEpurStringConstantsRet = szEpurStringConstantsRet + Strings.Space(1);
                        break;
                    default:
                        szEpurStringConstantsRet += Strings.Mid(szChaineArg, lcptArg, 1);
                        break;

                }
                lcptArg = lcptArg + 1;
            }
            // Every pass appends one character, so an empty result means the input was null or
            // empty. In that case the input itself is returned, which means a null argument comes
            // back as null rather than "".
            if (szEpurStringConstantsRet != "")
            {
                return szEpurStringConstantsRet;
            }
            return szChaineArg;
        }
        public string szEnleverFinChaineTAB(string szChaineArg)
        {
            int lCptArg;
            bool lCtrlArg;
            int lLongChaineArg;
            string szCaratResulArg;
            string szEnleverFinChaineTABRet = default(string);

            try
            {
                szEnleverFinChaineTABRet = "";
                lLongChaineArg = Strings.Len(szChaineArg);
                // Null or empty input skips the loop and returns "". The loop needs at least one
                // character because it reads position 1 before it tests for the end.
                if (lLongChaineArg > 0)
                {
                    lCtrlArg = false;
                    lCptArg = 0;
                    // Walks positions 1 to the length. Each Common.DEF_SZ_TAB character becomes
                    // Common.DEF_SZ_TIRET_6, the line-break constants are copied as they are, and
                    // every other character is rebuilt from its code with Asc and Chr.
                    while (!lCtrlArg)
                    {
                        lCptArg = lCptArg + 1;
                        szCaratResulArg = Strings.Mid(szChaineArg, lCptArg, 1);

                        if (szCaratResulArg == Common.DEF_SZ_TAB)
                        {
                            szEnleverFinChaineTABRet = szEnleverFinChaineTABRet + Common.DEF_SZ_TIRET_6;
                        }
                        else if (szCaratResulArg == Common.DEF_SZ_CARRIAGE_RETURN || szCaratResulArg == Common.DEF_SZ_LINE_FEED || szCaratResulArg == Common.DEF_SZ_CARRIAGE_RETURN_LINE_FEED || szCaratResulArg == Common.DEF_SZ_TAB)
                        {
                            szEnleverFinChaineTABRet = szEnleverFinChaineTABRet + szCaratResulArg;
                        }
                        else
                        {
                            szEnleverFinChaineTABRet = szEnleverFinChaineTABRet + Strings.Chr(Strings.Asc(szCaratResulArg));
                        }
                        // The end test comes after the character is appended, so the last position
                        // is processed before the loop stops.
                        if (lCptArg == lLongChaineArg)
                        {
                            lCtrlArg = true;
                        }
                    }

                }

            }
            catch
            {
                // If any step of the character loop throws, the partial result is dropped. The
                // whole input is then handled by a single Replace of tabs with
                // Common.DEF_SZ_TIRET_6, which gives the same result for tabs.
                szEnleverFinChaineTABRet = "";
                lLongChaineArg = Strings.Len(szChaineArg);
                if (lLongChaineArg > 0)
                {
                    szEnleverFinChaineTABRet = szChaineArg.Replace(Common.DEF_SZ_TAB, Common.DEF_SZ_TIRET_6);
                }
            }
            return szEnleverFinChaineTABRet;
        }

        public string szCompleteChampNumVsi(string vszChArg, int iLongChampArg, int iTypeArg, bool bCadrageDroiteArg, bool bCompleterWithZeroArg)
        {
            string szCompleteChampNumVsiRet = "";
            int lLongArg;
            string szComplChArg;
            // A value that CopyLibrary.bTesteIsNull reports as null yields a field made only of
            // '0' characters (Chr(48)) of the requested length, whatever the type.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszChArg))
            {
                szCompleteChampNumVsiRet = new string(Strings.Chr(48), iLongChampArg);
            }
            else
            {
                // Only types 1 and 6 are handled. Any other iTypeArg leaves the result as the
                // empty string set at the start.
                switch (iTypeArg)
                {
                    case 1:
                        // Type 1 trims spaces first, then pads with '0' (Chr(48)) or a space
                        // (Chr(32)) depending on bCompleterWithZeroArg. The padding goes before
                        // the value when right-aligned and after it otherwise; for example, "42"
                        // in a 5-character field, right-aligned with zeros, becomes "00042".
                        szCompleteChampNumVsiRet = Strings.Trim(vszChArg);
                        lLongArg = Strings.Len(szCompleteChampNumVsiRet);
                        if (lLongArg < iLongChampArg)
                        {
                            if (bCompleterWithZeroArg)
                            {
                                szComplChArg = new string(Strings.Chr(48), iLongChampArg - lLongArg);
                            }
                            else
                            {
                                szComplChArg = new string(Strings.Chr(32), iLongChampArg - lLongArg);
                            }
                            if (bCadrageDroiteArg)
                            {
                                szCompleteChampNumVsiRet = szComplChArg + szCompleteChampNumVsiRet;
                            }
                            else
                            {
                                szCompleteChampNumVsiRet = szCompleteChampNumVsiRet + szComplChArg;
                            }
                        }
                        else
                        {
                            // When the trimmed value fills or exceeds the field, the first
                            // iLongChampArg characters are taken from vszChArg as it was passed,
                            // not from the trimmed copy.
                            szCompleteChampNumVsiRet = Strings.Mid(vszChArg, 1, iLongChampArg);
                        }

                        break;
                    case 6:
                        // Type 6 keeps the value untrimmed and always pads with spaces, ignoring
                        // bCompleterWithZeroArg. Values that are too long are cut to the field
                        // length.
                        lLongArg = Strings.Len(vszChArg);
                        if (lLongArg < iLongChampArg)
                        {
                            szComplChArg = Strings.Space(iLongChampArg - lLongArg);
                            if (bCadrageDroiteArg)
                            {
                                szCompleteChampNumVsiRet = szComplChArg + vszChArg;
                            }
                            else
                            {
                                szCompleteChampNumVsiRet = vszChArg + szComplChArg;
                            }
                        }
                        else
                        {
                            szCompleteChampNumVsiRet = Strings.Mid(vszChArg, 1, iLongChampArg);
                        }
                        break;
                }

            
            }
            return szCompleteChampNumVsiRet;
        }
        public string szCompChpVsiGttt(string szChArg, int iLongArg, int iTypeArg, bool bCadrageDroiteArg, bool bCompleterWithZeroArg)
        {
            string szCompChpVsiGtttRet = "";
            int lLongArg;
            // Control characters are first turned into spaces, so they cannot end up inside a
            // fixed-width field.
            szChArg = szEpurStringConstants(szChArg);
            lLongArg = Strings.Len(szChArg);
            // The cleaned text is forced to exactly iLongArg characters: it is padded on the right
            // with spaces when short and keeps only its first iLongArg characters when long.
            if (lLongArg == iLongArg)
            {
                szCompChpVsiGtttRet = szChArg;
            }
            else if (lLongArg < iLongArg)
            {
                szCompChpVsiGtttRet = szChArg + Strings.Space(iLongArg - lLongArg);
            }
            else
            {
                szCompChpVsiGtttRet = Strings.Mid(szChArg, 1, iLongArg);
            }
            // Types 1 and 6 then pass the fitted text through szCompleteChampNumVsi. For type 1
            // this trims and pads again: "42" with length 5, right-aligned with zeros, is "42   "
            // at this point and ends as "00042". For type 6 the text already has the field length,
            // so that call returns it unchanged.
            if (iTypeArg == 1 || iTypeArg == 6)
            {
                szCompChpVsiGtttRet = szCompleteChampNumVsi(szCompChpVsiGtttRet, iLongArg, iTypeArg, bCadrageDroiteArg, bCompleterWithZeroArg);
            }
            return szCompChpVsiGtttRet;

        }
        public string szAjouteZerosCompte(string szCompteArg, int lNbCaracteresArg, bool bWithTruncateArg)
        {
            string szChArg;
            int iLnArg;
            szChArg = szCompteArg;
            iLnArg = Strings.Len(szChArg);
            // Shorter values are padded on the right with '0' up to lNbCaracteresArg; for example,
            // "411" with 6 becomes "411000".
            if (iLnArg < lNbCaracteresArg)
            {
                szChArg = szChArg + new string(Strings.Chr(48), lNbCaracteresArg - iLnArg);
            }
            else if (bWithTruncateArg && iLnArg > lNbCaracteresArg)
            {
                bool bCtrlArg;
                string szCaratResulArg;
                int lLongArg;
                bool lMaxTrailingZeroArg;
                szCaratResulArg = Strings.Mid(szChArg, lNbCaracteresArg + 1);
                lLongArg = Strings.Len(szCaratResulArg);
                bCtrlArg = false;
                int lCptArg = 1;
                lMaxTrailingZeroArg = true;
                // The scan stops at the first tail character that differs, and that character
                // clears lMaxTrailingZeroArg.
                while (!(lCptArg > lLongArg || bCtrlArg))
                {
                    if (Strings.Mid(szCaratResulArg, lCptArg, 1) != Common.DEF_SZ_0)
                    {
                        bCtrlArg = true;
                        lMaxTrailingZeroArg = false;
                    }
                    lCptArg = lCptArg + 1;
                }
                if (lMaxTrailingZeroArg)
                {
                    szChArg = Strings.Mid(szChArg, 1, lNbCaracteresArg);
                }
            }


            return szChArg;
        }
        public string szRemoveSpaceInString(string szChaineArg)
        { 
            // Removes every space character: start 1 with count -1 replaces all occurrences using
            // a binary, case-sensitive compare. Other whitespace, such as tabs, is kept.
            return Strings.Replace(szChaineArg, Strings.Space(1), "", 1, -1, CompareMethod.Binary);
        }
        public string szNombreMonetaireVersTexte(StruArg strArgArg, double lfValNumArg, string szCodeMonnaieISOArg, string szLibelleMonnaieISOArg, string szLibelleCentimesArg, int iPrecisionMonnaieArg, bool bAddPlurielOnCurrencyNameArg)
        {
            CalneLia.Core.Converter.NumberToTextConverter oNumberToTextConverter = new CalneLia.Core.Converter.NumberToTextConverter(iPrecisionMonnaieArg);
            string codeCurrency;
            string currencyName;
            // A blank ISO code or label (null, empty or whitespace) is replaced by the value read
            // through CoalaIni, so callers may pass only the amount.
            if (string.IsNullOrWhiteSpace(szCodeMonnaieISOArg))
            {
                codeCurrency = ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni();
            }
            else
            {
                codeCurrency = szCodeMonnaieISOArg;
            }
            if (string.IsNullOrWhiteSpace(szLibelleMonnaieISOArg))
            {
                currencyName = ClassesDAO.CoalaIni.GetCurrencyLabelFromCoalaIni();
            }
            else
            {
                currencyName = szLibelleMonnaieISOArg;
            }
            // The remaining switches of DoubleToText are fixed here. Only the plural flag for the
            // currency name comes from the caller, and the precision is the same one given to the
            // converter's constructor.
            return oNumberToTextConverter.DoubleToText(lfValNumArg, codeCurrency, currencyName, szLibelleCentimesArg, CalneLia.Core.Converter.EnumTypeNumberConverter.Currency, iPrecisionMonnaieArg, true, true, bAddPlurielOnCurrencyNameArg);
        }
        public string szFormateTelephone(string szNoTelArg)
        {
            string szFormateTelephoneRet = "";
            string szCaracArg;
            int lCompteurNum;
            int lPosArg;
            // Null or empty input, as szNullVide maps it, returns an empty string.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNoTelArg)) > 0)
            {
                bool bCtrlArg;
                int lPosFinArg;
                bCtrlArg = false;
                int lCompteurArg = 1;
                lCompteurNum = 0;
                lPosFinArg = Strings.Len(szNoTelArg);
                szFormateTelephoneRet = "";
                while (!bCtrlArg)
                {
                    // Each character is trimmed, so spaces vanish, and existing
                    // Common.DEF_SZ_POINT characters are dropped. Every other character, digits or
                    // not, is kept and counted.
                    szCaracArg = Strings.Trim(Strings.Mid(szNoTelArg, lCompteurArg, 1));
                    lPosArg = Strings.Len(szCaracArg);
                    if (szCaracArg == Common.DEF_SZ_POINT)
                    {
                        szCaracArg = Common.DEF_SZ_EMPTY;
                        lPosArg = 0;
                    }
                    if (lPosArg > 0)
                    {
                        szFormateTelephoneRet = szFormateTelephoneRet + szCaracArg;
                        lCompteurNum = lCompteurNum + 1;
                    }
                    lCompteurArg = lCompteurArg + 1;
                    // After every second kept character a Common.DEF_SZ_POINT is appended, except
                    // when that pair ends on the last input position. For example, "0123456789"
                    // and "01 23 45 67 89" both become 01, 23, 45, 67 and 89 joined by that
                    // separator, while "12345" ends with a single digit after the last separator.
                    if (lCompteurArg > lPosFinArg)
                    {
                        bCtrlArg = true;
                    }
                    else if (lCompteurNum == 2)
                    {
                        if (lPosArg > 0)
                        {
                            szFormateTelephoneRet += Common.DEF_SZ_POINT;
                        }
                        lCompteurNum = 0;
                    }
                }
            }
            return szFormateTelephoneRet;
        }
        public string vszRemplacerCaracteresDansChaine(string vszChaineArg, string szCarRechArg, string szCarRemplArg)
        {
            bool bCtrlArg;
            int lLongArg;
            int lPosArg;
            string szSplitChaine;
            szSplitChaine = vszChaineArg;
            // Null or empty input is returned as it is.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szSplitChaine)) > 0)
            {
                lLongArg = Strings.Len(szCarRechArg);
                bCtrlArg = false;
                int lDebutArg = 1;
                while (!bCtrlArg)
                {
                    lPosArg = Strings.InStr(lDebutArg, szSplitChaine, szCarRechArg, CompareMethod.Binary);
                    // InStr reports a match at the start position for an empty search string, so a
                    // search length of 0 must end the loop at once.
                    if (lPosArg == 0 || lLongArg == 0)
                    {
                        bCtrlArg = true;
                    }
                    else
                    {
                        szSplitChaine = Strings.Mid(szSplitChaine, 1, lPosArg - 1) + szCarRemplArg + Strings.Mid(szSplitChaine, lPosArg + lLongArg);
                        // The next search starts just after the inserted replacement, so a
                        // replacement that contains the search text is not scanned again. For
                        // example, "a-b" with "-" replaced by "--" gives "a--b" and the loop
                        // stops.
                        lDebutArg = lPosArg + Strings.Len(szCarRemplArg);
                    }
                }
            }
            return szSplitChaine;
        }
        public int lRenvCpteurPlusUn(ref int lVarArg)
        { 
            // Works as a pre-increment on the caller's variable: both the ref argument and the
            // return value become the incremented value, so a variable holding 4 becomes 5 and 5
            // is returned.
            lVarArg = lVarArg + 1;
            return lVarArg;
        }
        public string szMoneyRounded(double lfNbreArg, bool bWithSeparateurMilliersArg, bool bRenvChaineVideIfZeroArg, int iNbreDecimalesArg, string vszSeparateurDecimalArg = null)
        {
            double dblNbReArg;
            string szCarSepDecArg;
            // Without an explicit separator, CopyLibrary.szGetDecimalSeparator supplies it.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszSeparateurDecimalArg))
            {
                szCarSepDecArg = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
            }
            else
            {
                szCarSepDecArg = vszSeparateurDecimalArg;
            }
            string szMoneyRoundedRet = "";
            bool bCtrlArg = true;
            // Rounding happens before the zero test, so with bRenvChaineVideIfZeroArg any value
            // the helper rounds to 0 at iNbreDecimalesArg decimals also gives an empty string, not
            // only an exact 0.
            dblNbReArg = lfMoneyRounded(lfNbreArg, iNbreDecimalesArg);

            if (bRenvChaineVideIfZeroArg && dblNbReArg == 0)
            {
                bCtrlArg = false;
            }
            if (bCtrlArg)
            {
                // The rounded value goes through szConvertDoubleToString and then
                // szFormateNumberString, and both receive the same decimal count and separator.
                string szNbrFomArg = szConvertDoubleToString(dblNbReArg, bWithSeparateurMilliersArg, iNbreDecimalesArg, szCarSepDecArg);
                szMoneyRoundedRet = szFormateNumberString(szNbrFomArg, iNbreDecimalesArg, szCarSepDecArg);
            }
            return szMoneyRoundedRet;
        }
        public string szFormateAdresseBanqueForMP100(string szChArg)
        {
            string szFormateAdresseBanqueForMP100Ret = szChArg;
            // Null or empty input is returned unchanged.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szChArg)) > 0)
            {
                // CRLF pairs are replaced before lone CR and LF characters, so each pair becomes
                // one space rather than two.
                szFormateAdresseBanqueForMP100Ret = szFormateAdresseBanqueForMP100Ret.Replace(Common.DEF_SZ_CARRIAGE_RETURN_LINE_FEED, Strings.Space(1));
                szFormateAdresseBanqueForMP100Ret = szFormateAdresseBanqueForMP100Ret.Replace(Common.DEF_SZ_CARRIAGE_RETURN, Strings.Space(1));
                szFormateAdresseBanqueForMP100Ret = szFormateAdresseBanqueForMP100Ret.Replace(Common.DEF_SZ_LINE_FEED, Strings.Space(1));
                // A single Replace pass over double spaces halves runs of spaces rather than
                // collapsing them: four spaces become two, and three become two.
                szFormateAdresseBanqueForMP100Ret = szFormateAdresseBanqueForMP100Ret.Replace(Strings.Space(2), Strings.Space(1));
            }
            return szFormateAdresseBanqueForMP100Ret;
        }
        public Color colorConvertIntegerToColor(int? lColorArg)
        {
            Color colorConvertIntegerToColorRet;
            // Null maps to opaque black.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(lColorArg))
            {
                colorConvertIntegerToColorRet = Color.Black;
            }
            else
            {
                // The integer is read with red in the low byte, green in the next byte and blue in
                // the third, which is the layout lConvertColorToInteger writes. The top byte is
                // ignored and alpha is always 255; for example, 0x0000FF gives red 255, green 0,
                // blue 0.
                int c1 = 255;
                int c2 = Convert.ToInt32((lColorArg & 0xFF));
                int c3 = Convert.ToInt32((lColorArg & 0xFF00)) >> 8;
                int c4 = Convert.ToInt32((lColorArg & 0xFF0000)) >> 16;
                colorConvertIntegerToColorRet = Color.FromArgb(c1, c2, c3, c4);
            }
            return colorConvertIntegerToColorRet;
        }
        public Color colorConvertIntegerToColorForDtg(int? lColorArg, Color colorDefaultArg)
        {
            Color colorConvertIntegerToColorRet;
            // Both null and 0, as lNullZero reads them, return colorDefaultArg. Because 0 is also
            // the encoding of black, black cannot be requested through this method.
            if (ClassesDAO.CopyLibrary.lNullZero(lColorArg) == 0)
            {
                colorConvertIntegerToColorRet = colorDefaultArg;
            }
            else
            {
                // Non-zero values are decoded with the same byte layout as
                // colorConvertIntegerToColor.
                int c1 = 255;
                int c2 = Convert.ToInt32((lColorArg & 0xFF));
                int c3 = Convert.ToInt32((lColorArg & 0xFF00)) >> 8;
                int c4 = Convert.ToInt32((lColorArg & 0xFF0000)) >> 16;
                colorConvertIntegerToColorRet = Color.FromArgb(c1, c2, c3, c4);
            }
            return colorConvertIntegerToColorRet;
        }


        public int lConvertColorToInteger(System.Drawing.Color colorArg)
        { 
            // Packs the colour as R + 256*G + 65536*B and drops alpha; for example, R=1, G=2, B=3
            // gives 1 + 512 + 196608 = 197121.
            return (Convert.ToInt32(colorArg.R) + (256 * Convert.ToInt32(colorArg.G)) + (65536 * Convert.ToInt32(colorArg.B)));
        }
        public bool bChoisirOneColorFormDialog(Color? colorDefaultArg, ref System.Drawing.Color colorChoisieArg)
        {
            System.Windows.Forms.ColorDialog oSelect_Color = new System.Windows.Forms.ColorDialog();
            bool boolOperationResultRet = false;

            // A null default leaves the dialog's own starting colour.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(colorDefaultArg))
            {
                oSelect_Color.Color = colorDefaultArg.Value;
            }
            // AllowFullOpen together with FullOpen shows the custom-colour section already
            // expanded.
            oSelect_Color.AllowFullOpen = true;
            oSelect_Color.FullOpen = true;
            // The dialog is modal, and colorChoisieArg is written only when the user confirms with
            // OK. On cancel the caller's variable keeps its value and false is returned.
            if (oSelect_Color.ShowDialog() == DialogResult.OK)
            {
                colorChoisieArg = oSelect_Color.Color;
                boolOperationResultRet = true;
            }
            else
            {
                boolOperationResultRet = false;
            }
            return boolOperationResultRet;
        }

        bool bNumberDoubleValideWithString(string vszChaineArg)
        {
            double lfTestChaineArg = 0;
            bool boolOperationResultRet;
            // Null or empty input counts as valid here; callers that need an actual value must
            // test for it separately.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszChaineArg)) == 0)
            {
                boolOperationResultRet = true;
            }
            else
            {

                // Double.TryParse uses the current culture, so the decimal and group separators it
                // accepts depend on the thread settings.
                boolOperationResultRet = Double.TryParse(vszChaineArg, out lfTestChaineArg);
                if (boolOperationResultRet)
                {

                    // The sign is dropped before the range check, so the 9999999999.99 limit
                    // applies in both directions: -12345678901 fails.
                    if (lfTestChaineArg < 0)
                    {
                        lfTestChaineArg *= -1;
                    }
                    if (lfTestChaineArg > 9999999999.99)
                    {
                        boolOperationResultRet = false;
                    }
                }
            }


            return boolOperationResultRet;
        }
        /// <summary>
        /// The monetary and non-monetary DataGridView entry points both apply the same bounded
        /// test.
        /// </summary>
        public bool bNumberDoubleMonetaireValideWithStringForDataGridView(string vszChaineArg)
        {
            return bNumberDoubleValideWithString(vszChaineArg);
        }



            public bool bNumberDoubleValideWithStringForDataGridView(string vszChaineArg)
            {

            return bNumberDoubleValideWithString(vszChaineArg);

        }
        public int? vlRenvoieIntegerWithStringWithTestDouble(string szChaineArg, bool bNullArg = true, bool bZeroArg = true)
        {
            int? vlRenvoieIntegerWithStringWithTestDoubleRet;
            // Surrounding spaces are trimmed, and an empty result gives null.
            string szChArg = Strings.Trim(szChaineArg);
            if(Strings.Len(szChArg) > 0)
            {
                if(bNumberDoubleValideWithStringForDataGridView(szChArg))
                {
                    double lfValArg = Math.Round(Convert.ToDouble(szChArg));
                    // The validity test allows magnitudes up to 9999999999.99, which exceeds the
                    // int range. Values such as 3000000000 therefore pass that test and are turned
                    // into null here instead of overflowing.
                    if (lfValArg >= int.MinValue && lfValArg <= int.MaxValue)
                    {
                        vlRenvoieIntegerWithStringWithTestDoubleRet = Convert.ToInt32(lfValArg);
                    }
                    else
                    {
                        vlRenvoieIntegerWithStringWithTestDoubleRet = null;
                    }
                }
                else
                {
                    vlRenvoieIntegerWithStringWithTestDoubleRet = null;
                }
            }
            else
            {
                vlRenvoieIntegerWithStringWithTestDoubleRet = null;
            }
            // When bZeroArg is false, a result equal to Common.DEF_L_ZERO becomes null only if
            // bNullArg is true; with bNullArg false the zero is kept. When bZeroArg is true, both
            // flags are ignored.
            if((bZeroArg == false) && (ClassesDAO.CopyLibrary.bTesteIsNull(vlRenvoieIntegerWithStringWithTestDoubleRet) == false))
            {
                if (vlRenvoieIntegerWithStringWithTestDoubleRet == Common.DEF_L_ZERO)
                {
                    if(bNullArg == true)
                    {
                        vlRenvoieIntegerWithStringWithTestDoubleRet = null;
                    }
                }
            }
            return vlRenvoieIntegerWithStringWithTestDoubleRet;
            
        }

        public Boolean bReadOnDataGridViewCell(object bValArg)
        {
            bool bReadOnDataGridViewCellRet;
            // Null, as bTesteIsNull reports it, reads as false.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(bValArg))
            {
                bReadOnDataGridViewCellRet = false;
            }
            else if (bValArg is bool)
            {
                bReadOnDataGridViewCellRet = Convert.ToBoolean(bValArg);
            }
            else if (bValArg is int)
            {
                // The int is mapped to a boolean by CopyLibrary.bRenvBooleanWithInteger.
                bReadOnDataGridViewCellRet = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Convert.ToInt32(bValArg));
            }
            else
            {
                bReadOnDataGridViewCellRet = false;
            }
            return bReadOnDataGridViewCellRet;
        }
        public string szFormatDtgMonnaieMontantPourcentage()
        {
            // Amounts and percentages use a fixed format constant, unlike the three methods below,
            // which read the current currency settings.
            return ConstantsTypes.Common.DEF_SZ_FORMAT_DECIMALES_02;
        }
        public string szRenvFormatDtgMonnaieTauxKM()
        {
            // The settings are refreshed by SetCodePaysAndDecimalesForMonnaie before each read, so
            // the returned format follows the current decimals rather than an earlier snapshot of
            // StruDecimalisation.
            ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
            return ArgumentsDAO.StruDecimalisation.szFormatDtgMonnaieTauxKM;
        }
        public string szRenvFormatDtgMonnaiePrixUnitaire()
        {
            // Follows the same refresh-then-read order as above.
            ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
            return ArgumentsDAO.StruDecimalisation.szFormatDtgMonnaiePrixUnitaire;
        }
        public string szRenvFormatDtgMonnaieTroisForPU()
        {
            // Follows the same refresh-then-read order as above.
            ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
            return ArgumentsDAO.StruDecimalisation.szFormatDtgMonnaieTroisForPU;
        }
        public bool bTesteMilNumYYYY(string szMilArg)
        {
            // The checks run in order and the first failure wins. They test for blank text, then
            // for any Common.DEF_SZ_POINT or Common.DEF_SZ_VIRGULE character, then IsNumeric, and
            // finally require the integer's string form to be exactly 4 characters long.
            bool bTesteMilNumYYYYRet = true;
            if (Strings.Len(Strings.Trim(szMilArg)) == 0)
            {
                bTesteMilNumYYYYRet = false;
            }
            else if (Strings.InStr(szMilArg, Common.DEF_SZ_POINT, CompareMethod.Binary) != 0 || Strings.InStr(szMilArg, Common.DEF_SZ_VIRGULE, CompareMethod.Binary) != 0)
            {
                bTesteMilNumYYYYRet = false;
            }
            else if (Microsoft.VisualBasic.Information.IsNumeric(szMilArg) == false)
            {
                bTesteMilNumYYYYRet = false;
            }
            else if (Strings.Len(Convert.ToString(Convert.ToInt32(szMilArg))) != 4)
            {
                // Leading zeros are lost in the conversion, so "0999" becomes "999" and fails.
                // Surrounding spaces are accepted by the conversion, so " 1234 " passes.
                bTesteMilNumYYYYRet = false;
            }
            return bTesteMilNumYYYYRet;
        }
        public int lExtraireEntierChaineSaisieXX(string vszChaineArg)
        {
            int lExtraireEntierChaineSaisieXXRet = 0;
            
            string szCaratResulArg;
            bool bCtrlArg = false;
            int ilCompteurArg = 1;

            // Null or empty input returns 0.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszChaineArg)) > 0)
            {
                int lLongArg = Strings.Len(vszChaineArg);
                while (!bCtrlArg)
                {
                    szCaratResulArg = Strings.Mid(vszChaineArg, ilCompteurArg, 1);
                    // Characters found in Common.DEF_SZ_ENTIERS_0_9 are folded in as value*10 +
                    // digit, and everything else is skipped, so digits are joined across any
                    // separators. When that constant lists the ten digits, "a1-2b3" yields 123.
                    // The empty-string test matters because InStr reports a match for an empty
                    // search string.
                    if (szCaratResulArg != "" && Strings.InStr(Common.DEF_SZ_ENTIERS_0_9, szCaratResulArg, CompareMethod.Binary) != 0)
                    {
                        lExtraireEntierChaineSaisieXXRet = lExtraireEntierChaineSaisieXXRet * 10 + Convert.ToInt32(szCaratResulArg);
                    }
                    // The counter is checked before it is advanced, so the loop reads each
                    // position from 1 to the length exactly once.
                    if (ilCompteurArg >= lLongArg)
                    {
                        bCtrlArg = true;

                    }
                    ilCompteurArg = ilCompteurArg + 1;
                }
            }

            return lExtraireEntierChaineSaisieXXRet;
        }
        public void OnEventValidatingTextBoxInteger(ref System.Windows.Forms.TextBox txtBoxArg)
        {
            // The box text is first normalised by CopyLibrary, as a variant string and then by
            // decimal-separator formatting. A result that bTesteIsNull treats as null clears the
            // box.
            string szChaineRechArg = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtBoxArg.Text, false));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaineRechArg))
            {
                // Valid input is written back in the integer form produced by vszFixWithInteger;
                // anything else empties the box.
                if (ClassesDAO.CopyLibrary.bNumberIntegerValideWithStringForDataGridView(szChaineRechArg))
                {
                    txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithInteger(vlRenvoieVariantIntegerWithString(szChaineRechArg, true)));
                }
                else
                {
                    txtBoxArg.Text = "";
                }
            }
            else
            {
                txtBoxArg.Text = "";
            }
        }
        public void OnEventValidatingTextBoxReal(ref System.Windows.Forms.TextBox txtBoxArg, EnumValidatingTxtMonetaire enumValidatingTxtMonetaireArg, int iNbreDecArg)
        {
            // The text is normalised in the same way as for integer boxes before any test.
            string szChaineRechArg = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtBoxArg.Text, false));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaineRechArg))
            {
                // Validity uses the bounded monetary test, so magnitudes above 9999999999.99 empty
                // the box.
                if (bNumberDoubleMonetaireValideWithStringForDataGridView(szChaineRechArg))
                {                 
                    switch (enumValidatingTxtMonetaireArg)
                    {
                        // MontantNegatif forces the sign: a positive entry is negated, while zero
                        // and negatives are kept. For example, 12.5 is written back as -12.5,
                        // formatted by vszFixWithDouble with iNbreDecArg decimals.
                        case EnumValidatingTxtMonetaire.MontantNegatif:
                            if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true)) > 0)
                            {
                                txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithDouble((-1) * ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true), iNbreDecArg, true));
                            }
                            else
                            {
                                txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true), iNbreDecArg, true));
                            }
                            break;

                        // MontantPositif mirrors this: a negative entry is negated, so -7 is
                        // written back as 7.
                        case EnumValidatingTxtMonetaire.MontantPositif:
                            if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true)) < 0)
                            {
                                txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithDouble((-1) * ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true), iNbreDecArg, true));
                            }
                            else
                            {
                                txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true), iNbreDecArg, true));
                            }
                            break;
                        case EnumValidatingTxtMonetaire.MontantPositifEtNegatif:
                            txtBoxArg.Text = ClassesDAO.CopyLibrary.szNullVide(vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaineRechArg, true, true), iNbreDecArg, true));
                            break;

                        // Any other enum value leaves the text exactly as typed, even though it
                        // passed validation.
                        default:
                            break;
                    }


                }
                else
                {
                    txtBoxArg.Text = "";
                }
            }
            else
            {
                txtBoxArg.Text = "";
            }
        }
        public void OnEventValidatingTextBoxMonetaireDeuxDecimales(ref System.Windows.Forms.TextBox txtBoxArg, EnumValidatingTxtMonetaire enumValidatingTxtMonetaireArg)
        {
            // The decimal count comes from the currency setting through
            // lRenvNbreDecimalesForMonnaie.
            OnEventValidatingTextBoxReal(ref txtBoxArg, enumValidatingTxtMonetaireArg, lRenvNbreDecimalesForMonnaie());
        }
        public void OnEventValidatingTextBoxTauxConversionMonetaire(ref System.Windows.Forms.TextBox txtBoxArg, EnumValidatingTxtMonetaire enumValidatingTxtMonetaireArg)
        {
            // Same handling, but using the decimal count set for currency conversion rates.
            OnEventValidatingTextBoxReal(ref txtBoxArg, enumValidatingTxtMonetaireArg, lRenvNbreDecimalesForTauxConversionDevise());
        }
        public bool bDateFeriee(DateTime? vDateArg)
        {
            bool boolOperationResultItemsRet = false;
            // The date is split into day, month and year by CopyLibrary helpers. The fixed checks
            // compare only day and month, so they hold in every year.
            int lJourArg = ClassesDAO.CopyLibrary.lJourDate(vDateArg);
            int lMoisArg = ClassesDAO.CopyLibrary.lMoisDate(vDateArg);
            int lAnneeArg = ClassesDAO.CopyLibrary.lAnneeDate(vDateArg);

            // Eight fixed day/month pairs taken from Common.DEF_L_* constants are tested one after
            // another, and any match sets the result.
            if (lJourArg == Common.DEF_L_1 && lMoisArg == Common.DEF_L_1)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_1 && lMoisArg == Common.DEF_L_5)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_8 && lMoisArg == Common.DEF_L_5)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_14 && lMoisArg == Common.DEF_L_7)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_15 && lMoisArg == Common.DEF_L_8)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_1 && lMoisArg == Common.DEF_L_11)
            {
                boolOperationResultItemsRet = true;
            }
            if (lJourArg == Common.DEF_L_11 && lMoisArg == Common.DEF_L_11)
            {
                boolOperationResultItemsRet = true;
            }
            // The else belongs only to this last fixed test, so the movable dates are checked
            // whenever the date is not this pair. The result-flag tests skip them once an earlier
            // pair has matched.
            if (lJourArg == Common.DEF_L_25 && lMoisArg == Common.DEF_L_12)
            {
                boolOperationResultItemsRet = true;
            }
            else
            {
                // Movable dates are computed for the date's own year from vCalcDateDimanchePaques
                // and compared through iCompDateNull, where a return of 0 counts as the same date.
                if (boolOperationResultItemsRet == false && ClassesDAO.CopyLibrary.iCompDateNull(vCalcDateAscencion(lAnneeArg), vDateArg) == 0)
                {
                    boolOperationResultItemsRet = true;
                }
                if (boolOperationResultItemsRet == false && ClassesDAO.CopyLibrary.iCompDateNull(vCalcDatePentecote(lAnneeArg), vDateArg) == 0)
                {
                    boolOperationResultItemsRet = true;
                }
                if (boolOperationResultItemsRet == false && ClassesDAO.CopyLibrary.iCompDateNull(vCalcDateLundiPaques(lAnneeArg), vDateArg) == 0)
                {
                    boolOperationResultItemsRet = true;
                }
            }

            return boolOperationResultItemsRet;
        }
        public Boolean bDateFerieeWeekEnd(DateTime? vDateArg)
        {
            bool bDateFerieeWeekEndRet = false;
            // vDateArg must not be null, because .Value throws InvalidOperationException
            // otherwise. With Sunday as the first day, Weekday numbers the week 1 to 7 starting
            // from Sunday, the same numbers the FirstDayOfWeek members carry, so the casts line up
            // and Sunday and Saturday count as weekend days.
            switch (Microsoft.VisualBasic.DateAndTime.Weekday(vDateArg.Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case (int)FirstDayOfWeek.Sunday:
                    bDateFerieeWeekEndRet = true;
                    break;
                case (int)FirstDayOfWeek.Monday:
                    bDateFerieeWeekEndRet = false;
                    break;
                case (int)FirstDayOfWeek.Tuesday:
                    bDateFerieeWeekEndRet = false;
                    break;
                case (int)FirstDayOfWeek.Wednesday:
                    bDateFerieeWeekEndRet = false;
                    break;
                case (int)FirstDayOfWeek.Thursday:
                    bDateFerieeWeekEndRet = false;
                    break;
                case (int)FirstDayOfWeek.Friday:
                    bDateFerieeWeekEndRet = false;
                    break;
                case (int)FirstDayOfWeek.Saturday:
                    bDateFerieeWeekEndRet = true;
                    break;
            }
            // Weekdays fall through to the holiday test, so the result is true for a weekend day
            // or for any date bDateFeriee accepts.
            if (bDateFerieeWeekEndRet == false)
            {
                bDateFerieeWeekEndRet = bDateFeriee(vDateArg);
            }

            return bDateFerieeWeekEndRet;
        }

        public DateTime? vCalcDateAscencion(int iAnneeArg)
        {
            // The "y" interval of DateAndTime.DateAdd adds days, so this result is 39 days after
            // the Sunday returned by vCalcDateDimanchePaques.
            return DateAndTime.DateAdd("y", 39, vCalcDateDimanchePaques(iAnneeArg));
        }

        public DateTime? vCalcDatePentecote(int iAnneeArg)
        {
            // Adding 50 days, which is seven weeks and one day, to that Sunday lands on a Monday.
            return DateAndTime.DateAdd("y", 50, vCalcDateDimanchePaques(iAnneeArg));
        }

        public DateTime? vCalcDateLundiPaques(int iAnneeArg)
        {
            // The day after the Sunday from vCalcDateDimanchePaques.
            return DateAndTime.DateAdd("y", 1, vCalcDateDimanchePaques(iAnneeArg));
        }

        public DateTime? vCalcDateDimanchePaques(int iAnneeArg)
        { 
            DateTime? vCalcDateDimanchePaquesRet;

            // Year 2000 returns a fixed date before the general computation.
            if (iAnneeArg == 2000)
            {
                vCalcDateDimanchePaquesRet = DateAndTime.DateSerial(2000, 04, 23);
            }
            else
            {
                int iCentArg;
                int iResteArg;
                int iAnneeCompleteArg;

                // The year is split into a century and a two-digit part. An exact century such as
                // 1900 is read as century 18 with part 100, so iAnneeCompleteArg recombines to the
                // same year.
                iCentArg = iAnneeArg / 100;
                iResteArg = iAnneeArg % 100;
                if (iResteArg == 0)
                {
                    iResteArg = 100;
                    iCentArg -= 1;
                }
                iAnneeCompleteArg = 100 * iCentArg + iResteArg;


                int iJourArg;
                // Weekday term used in the final offset; for 2024 it is 40 - 5 - 24 - 6 + 1 = 6.
                iJourArg = Convert.ToInt32(iCentArg * 2 - Conversion.Int(iCentArg / 4d) - iResteArg - Conversion.Int(iResteArg / 4d) % 7 + 1);

                int iEpacteArg;

                // Term built from the year's position in a 19-year cycle plus century corrections
                // and reduced modulo 30. For 2024: 11*10 + 8 - 20 + 5 + 6 = 109, and 109 % 30
                // gives 19.
                iEpacteArg = Convert.ToInt32((11 * (iAnneeCompleteArg % 19) + 8 - iCentArg + Conversion.Int(iCentArg / 4d) + Conversion.Int((8 * iCentArg + 13) / 25d)) % 30);
                // A value of 24 becomes 25 and values above 24 are shifted down by 30; iCentArg is
                // reused to hold the adjusted value.
                if (iEpacteArg < 24)
                {
                    iCentArg = iEpacteArg;
                }
                else if (iEpacteArg == 24)
                {
                    iCentArg = 25;
                }
                else
                {
                    iCentArg = iEpacteArg - 30;
                }

                // Day offset from 1 March. The inner "% 7 + 7) % 7" keeps the weekday correction
                // within 0 to 6 even when the C# remainder is negative. For 2024 the offset is 45
                // - 19 + 5 = 31.
                iResteArg = 45 - iCentArg + ((iCentArg + iJourArg + 1) % 7 + 7) % 7;

                // DateSerial builds 1 March and offset - 1 days are added to it, so an offset of 1
                // means 1 March and an offset of 31 means 31 March.
                vCalcDateDimanchePaquesRet = DateAndTime.DateAdd("y", iResteArg - 1, DateAndTime.DateSerial(iAnneeArg, 3, 1));

            }
           


            return vCalcDateDimanchePaquesRet;

        }
        public DateTime? vRechDateDebSemestre(ref DateTime? vDateFinSemArg)
        {
            // The ref argument is only read here. The period start is computed by
            // CopyLibrary.vRechDateDebTS using the month count of
            // Common.EnumNbMoisSem.med_SEMESTRE.
            return ClassesDAO.CopyLibrary.vRechDateDebTS(vDateFinSemArg, (int)Common.EnumNbMoisSem.med_SEMESTRE);
        }

        public DateTime? vRechDateDebSemestreCivil(ref DateTime? vDateFinSemArg)
        {
            // Same delegation, using the med_SEMESTRE_CIVIL month count.
            return ClassesDAO.CopyLibrary.vRechDateDebTS(vDateFinSemArg, (int)Common.EnumNbMoisSem.med_SEMESTRE_CIVIL);
        }
        public DateTime? vRechDateDebTrimestreCivil(ref DateTime? vDateFinSemArg)
        {
            // Same delegation, using the med_TRIMESTRE_CIVIL month count.
            return ClassesDAO.CopyLibrary.vRechDateDebTS(vDateFinSemArg, (int)Common.EnumNbMoisSem.med_TRIMESTRE_CIVIL);
        }
        public DateTime? vRechDateFinTrimestreCivil(DateTime? vDateDebSemArg)
        {
            // The period end is computed by CopyLibrary.vRechDateFinTS from vDateDebSemArg and the
            // med_TRIMESTRE_CIVIL month count; this argument is passed by value.
            return ClassesDAO.CopyLibrary.vRechDateFinTS(vDateDebSemArg, (int)Common.EnumNbMoisSem.med_TRIMESTRE_CIVIL);
        }

    }
}
