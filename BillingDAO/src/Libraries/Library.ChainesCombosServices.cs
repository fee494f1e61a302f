/*
 * Gathers helpers that a data-access layer's forms use for several jobs: turning values into SQL
 * and display text, reading and filling WinForms combos, list boxes and check boxes, testing the
 * Windows version, starting or stopping Windows services, writing registry strings and asking the
 * user for file paths. Most helpers are stateless string transforms built on the Visual Basic
 * runtime functions and on CopyLibrary's null tests. The service routines form a chain.
 * bStartServiceNet and bStopServiceNet find the service with bRechServiceNet, test its status, act
 * and wait up to 59 seconds, then let bTraiterErrorStartAndStopService settle the result after a
 * failure. Service and registry failures are caught and passed to
 * CopyLibraries.AfficherDialogBoxErrorWithException instead of being thrown to the caller.
 */
using System;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Libraries
{

    public partial class Library
    {
        /// <summary>
        /// Appends a test on an integer column to an existing WHERE text, and leaves the text
        /// untouched when CopyLibrary.bTesteIsNull reports the value as null. For SQL Server the
        /// column is wrapped in IsNull(..., 0), so null rows compare as 0; otherwise the column is
        /// used bare. Example: field Qte, value 5 and operator "=" give "IsNull(Qte, 0) = 5" on SQL
        /// Server and "Qte= 5" otherwise, placed after whatever AjoutAndSqlWhereFrm has added.
        /// </summary>
        public string szAjoutFieldIntegerNullClauseWhere(string szClauseWhereSqlArg, string szFieldNameArg, 
            int? vlContenuFieldArg, string szOperateurArg = "=", bool bSqlServerArg = true)
        {
            string rszAjoutFieldIntegerNullClauseWhere = szClauseWhereSqlArg;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlContenuFieldArg))
            {
                // AjoutAndSqlWhereFrm gets the clause by ref and runs before the column test is
                // written, so anything it puts into the clause comes ahead of the new test.
                AjoutAndSqlWhereFrm(ref rszAjoutFieldIntegerNullClauseWhere);
                if (bSqlServerArg)
                {
                    // The trailing space separates the IsNull call from the operator; the other
                    // branch has no such space, so there the operator follows the field name
                    // directly.
                    rszAjoutFieldIntegerNullClauseWhere = rszAjoutFieldIntegerNullClauseWhere + "IsNull(" + szFieldNameArg + ", 0) ";
                }
                else
                {
                    rszAjoutFieldIntegerNullClauseWhere += szFieldNameArg;
                }
                
                // Space(1) puts one blank between the operator and the number, and
                // Convert.ToString writes the integer value.
                rszAjoutFieldIntegerNullClauseWhere = rszAjoutFieldIntegerNullClauseWhere + szOperateurArg + 
                    Microsoft.VisualBasic.Strings.Space(1) + Convert.ToString(vlContenuFieldArg);
            }

            return rszAjoutFieldIntegerNullClauseWhere;
        }

        /// <summary>
        /// Overload for a plain double. It returns null when CopyLibrary.bTesteIsNull says so;
        /// otherwise it passes the value through lfNullZero to szFixWithDouble with the requested
        /// decimal count, separator and rounding flag.
        /// </summary>
        public string vszFixWithDoubleAndDecimalSeparator(double vlfNbreArg, int iNbreDecArg, string szDecimalSeparatorArg, bool bArrondiArg) {
            string rvszFixWithDoubleAndDecimalSeparator;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg)) {
                rvszFixWithDoubleAndDecimalSeparator = null;
            } else {
                rvszFixWithDoubleAndDecimalSeparator = szFixWithDouble(
                    ClassesDAO.CopyLibrary.lfNullZero(vlfNbreArg), iNbreDecArg, szDecimalSeparatorArg, bArrondiArg);
            }
            return rvszFixWithDoubleAndDecimalSeparator;
        }

        /// <summary>
        /// Fixes the separator to "." and, because the argument is double?, resolves to the
        /// nullable overload below rather than the double one.
        /// </summary>
        public string vszFixWithDoubleAndDecimalSeparatorPoint(double? vlfNbreArg, int iNbreDecArg, bool bArrondiArg)
        {
            return vszFixWithDoubleAndDecimalSeparator(vlfNbreArg, iNbreDecArg, ".", bArrondiArg);
        }

        /// <summary>
        /// Nullable twin of the overload above. When bTesteIsNull reports the input as null the
        /// result is null rather than a formatted string.
        /// </summary>
        public string vszFixWithDoubleAndDecimalSeparator(double? vlfNbreArg, int iNbreDecArg, string szDecimalSeparatorArg, bool bArrondiArg) {
            string rvszFixWithDoubleAndDecimalSeparator;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg)) {
                rvszFixWithDoubleAndDecimalSeparator = null;
            } else {
                rvszFixWithDoubleAndDecimalSeparator = szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(vlfNbreArg), 
                    iNbreDecArg, szDecimalSeparatorArg, bArrondiArg);
            }
            return rvszFixWithDoubleAndDecimalSeparator;
        }

        /// <summary>
        /// Prepares text for an SQL literal by doubling each apostrophe, and wraps the result in
        /// apostrophes when bApostropheArg is true. A value that bTesteIsNull treats as null
        /// becomes the bare word Null, never quoted. Example: O'Neil gives O''Neil, or 'O''Neil'
        /// when apostrophes are asked for.
        /// </summary>
        public string szFormateChaineSQL(string vszChaineArg, bool bApostropheArg = false)
        {
            string rszFormateChaineSQL;
            //Var Locales
            string szCaracterACheck, szChaineFormate;
            bool bEndLen;
            int iCar, iChLen;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg))
            {
                rszFormateChaineSQL = "Null";
            }
            else
            {
                // With an empty string Len is 0, so the first pass reads nothing and ends the
                // loop, giving "" or "''".
                bEndLen = false;
                iCar = 1;
                iChLen = Microsoft.VisualBasic.Strings.Len(vszChaineArg);
                szChaineFormate = "";
                // Reads one character at a time with the 1-based Mid. The loop runs once past the
                // last character, where Mid returns an empty string, so nothing extra is appended
                // before the loop stops.
                while (!bEndLen)
                {
                    szCaracterACheck = Microsoft.VisualBasic.Strings.Mid(vszChaineArg, iCar, 1);
                    // Doubling an apostrophe is the SQL escape for a single quote inside a string
                    // literal.
                    if (szCaracterACheck == "'")
                    {
                        szChaineFormate = szChaineFormate + szCaracterACheck + szCaracterACheck;
                    }
                    else
                    {
                        szChaineFormate += szCaracterACheck;
                    }
                    if (iCar > iChLen)
                    {
                        bEndLen = true;
                    }
                    iCar++;
                }
                if (bApostropheArg)
                {
                    rszFormateChaineSQL = "'" + szChaineFormate + "'";
                }
                else
                {
                    rszFormateChaineSQL = szChaineFormate;
                }
            }

            return rszFormateChaineSQL;
        }

        /// <summary>
        /// Fills a combo with durations in steps of lTrancheMinutesArg up to vlNombreMinutesArg,
        /// each formatted by szCalcTotMinuteInStringHeureMin, then shows the last entry. Example:
        /// total 50 and step 15 add 15, 30 and 45, then 50 itself because 45 falls short; total 10
        /// and step 15 add only 10. A null total counts through lNullZero.
        /// </summary>
        public void LoadDbcComboDuree(ref ComboBox dbcComboArg, int? vlNombreMinutesArg, int lTrancheMinutesArg)
        {
            const bool cxOuvertureFermeture = true;

            int iNbMaxBoucle, iMin;
            bool bEndLoop;
            string szAffMin = "";

            iMin = 0;
            dbcComboArg.Items.Clear();
            // The first entry is one step, or the whole total when the total is no larger than the
            // step.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesArg) > lTrancheMinutesArg)
            {
                iNbMaxBoucle = lTrancheMinutesArg;
            } else {
                iNbMaxBoucle = ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesArg);
            }
            bEndLoop = false;
            // The loop only ends once the running value exceeds the total, so it relies on a
            // positive step; iMin keeps the last value actually added.
            while (!bEndLoop) {
                szAffMin = szCalcTotMinuteInStringHeureMin(iNbMaxBoucle, cxOuvertureFermeture);
                dbcComboArg.Items.Add(szAffMin);
                iMin = iNbMaxBoucle;
                iNbMaxBoucle += lTrancheMinutesArg;
                if (iNbMaxBoucle > ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesArg))
                {
                    bEndLoop = true;
                }
            }
            // Adds the exact total when the stepping stopped short of it, so the list ends on the
            // full duration.
            if (iMin < ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesArg))
            {
                szAffMin = szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesArg), cxOuvertureFermeture);
                dbcComboArg.Items.Add(szAffMin);
            }
            // szAffMin holds the last text added, so the combo text shows the largest value in the
            // list.
            dbcComboArg.Text = szAffMin;
        }

        /// <summary>
        /// Returns the selected value as a string, passed through vszRenvoieVariantChaine with
        /// bNullArg true. It returns null when nothing is selected, when SelectedValue is a
        /// DataRowView (the bound row itself rather than a column value) or when
        /// LibraryBdd.bTesteIsNullDb flags it.
        /// </summary>
        public string szRenvContenuDbComboWithSelectedValue(ComboBox dbcComboArg)
        {
            string rszRenvContenuDbComboWithSelectedValue = null;
            if (dbcComboArg.SelectedIndex != -1 && !(dbcComboArg.SelectedValue is System.Data.DataRowView) && 
                !ClassesDAO.LibraryBdd.bTesteIsNullDb(dbcComboArg.SelectedValue))
            {
                rszRenvContenuDbComboWithSelectedValue = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    Convert.ToString(dbcComboArg.SelectedValue), bNullArg: true);
            }
            return rszRenvContenuDbComboWithSelectedValue;
        }

        /// <summary>
        /// Uses the same guards as the SelectedValue version but returns the displayed Text. The
        /// guards still look at SelectedValue, so text typed without a selected item yields null.
        /// </summary>
        public string szRenvContenuDbComboWithText(ComboBox dbcComboArg)
        {
            string rszRenvContenuDbComboWithText = null;
            if (dbcComboArg.SelectedIndex != -1 && !(dbcComboArg.SelectedValue is System.Data.DataRowView) && 
                !ClassesDAO.LibraryBdd.bTesteIsNullDb(dbcComboArg.SelectedValue))
            {
                rszRenvContenuDbComboWithText = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    Convert.ToString(dbcComboArg.Text), bNullArg: true);
            }
            return rszRenvContenuDbComboWithText;
        }

        /// <summary>
        /// Tries szRenvContenuDbComboWithText and, when szNullVide finds its result empty, falls
        /// back to the raw Text, so typed text that matches no item is still returned. Any
        /// exception gives null.
        /// </summary>
        public string szRenvContenuDbComboWithTextBis(ComboBox dbcComboArg) {
            string rszRenvContenuDbComboWithTextBis;
            //Plante dans certains cas car utilise .selectedValue qui est un objet de type semitransparent...
            try {
                rszRenvContenuDbComboWithTextBis = szRenvContenuDbComboWithText(dbcComboArg);
                if (ClassesDAO.CopyLibrary.szNullVide(rszRenvContenuDbComboWithTextBis) == "") {
                    rszRenvContenuDbComboWithTextBis = dbcComboArg.Text;
                }
            } catch {
                rszRenvContenuDbComboWithTextBis = null;
            }
            return rszRenvContenuDbComboWithTextBis;
        }

        /// <summary>
        /// ListBox counterpart of szRenvContenuDbComboWithText, with the same three guards on the
        /// selection before Text is read.
        /// </summary>
        public string szRenvContenuListBoxWithText(ListBox listBoxArg)
        {
            string rszRenvContenuListBoxWithText = null;
            if (listBoxArg.SelectedIndex != -1 && !(listBoxArg.SelectedValue is System.Data.DataRowView) && 
                !ClassesDAO.LibraryBdd.bTesteIsNullDb(listBoxArg.SelectedValue))
            {
                rszRenvContenuListBoxWithText = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    Convert.ToString(listBoxArg.Text), bNullArg: true);
            }
            return rszRenvContenuListBoxWithText;
        }

        /// <summary>
        /// Works like szRenvContenuDbComboWithText, but a displayed text of exactly "?" becomes
        /// null, so a "?" entry reads the same as no selection.
        /// </summary>
        public string szRenvContenuDbComboWithTextAndPointInterrogation(ComboBox dbcComboArg)
        {
            string rszRenvContenuDbComboWithTextAndPointInterrogation = szRenvContenuDbComboWithText(dbcComboArg);
            if (ClassesDAO.CopyLibrary.szNullVide(rszRenvContenuDbComboWithTextAndPointInterrogation) == "?")
            {
                rszRenvContenuDbComboWithTextAndPointInterrogation = null;
            }
            return rszRenvContenuDbComboWithTextAndPointInterrogation;
        }

        /// <summary>
        /// Maps Checked to true and Unchecked to false. The third state, Indeterminate, gives null
        /// only when bNullArg is true and false otherwise. The check box is passed by ref but only
        /// read.
        /// </summary>
        public bool? vbRenvCheckBoxEnBool(ref CheckBox chkCheckBoxArg, bool bNullArg = false) {
            bool? rvbRenvCheckBoxEnBool;
            switch (chkCheckBoxArg.CheckState) {
                case CheckState.Unchecked:
                    rvbRenvCheckBoxEnBool = false;
                    break;
                case CheckState.Checked:
                    rvbRenvCheckBoxEnBool = true;
                    break;
                default:
                    if (bNullArg) {
                        rvbRenvCheckBoxEnBool = null;
                    } else {
                        rvbRenvCheckBoxEnBool = false;
                    }
                    break;
            }
            return rvbRenvCheckBoxEnBool;
        }

        /// <summary>
        /// Reverse of vbRenvCheckBoxEnBool with null support: true and false map to Checked and
        /// Unchecked, and null maps to Indeterminate, so a three-state box can show an unknown
        /// value.
        /// </summary>
        public CheckState bChkNullFalse(bool? vbArg)
        {
            CheckState rbChkNullFalse;
            if (vbArg.HasValue)
            {
                if ((bool)vbArg)
                {
                    rbChkNullFalse = CheckState.Checked;
                }
                else
                {
                    rbChkNullFalse =  CheckState.Unchecked;
                }
            }
            else
            {
                rbChkNullFalse = CheckState.Indeterminate;
            }
            return rbChkNullFalse;
        }

        /// <summary>
        /// Two-state overload for a plain bool that never yields Indeterminate; the ref parameter
        /// is not modified.
        /// </summary>
        public CheckState bChkNullFalse(ref bool bArg)
        {
            CheckState rbChkNullFalse;
            if (bArg)
            {
                rbChkNullFalse = CheckState.Checked;
            }
            else
            {
                rbChkNullFalse = CheckState.Unchecked;
            }
            return rbChkNullFalse;
        }

        /// <summary>
        /// Builds "label (code)", for example "Paris (75)", with each part passed through
        /// szNullVide first.
        /// </summary>
        public string szRenvLibCodeWithParentheses(string szCodeArg, string szLibArg)
        {
            return ClassesDAO.CopyLibrary.szNullVide(szLibArg) + " (" + ClassesDAO.CopyLibrary.szNullVide(szCodeArg) + 
                ")";
        }


        /// <summary>
        /// Appends "title = content" to an existing selection description, joined by " ET " when
        /// the description is not already empty. Empty content returns szChArg unchanged. Example:
        /// "Client = A" with title Ville and content Paris gives "Client = A ET Ville = Paris".
        /// </summary>
        public string szRenvSelection(string szTitreSelectionArg, string vszContenuSelectionArg, string szChArg)
        {
            string rszRenvSelection = szChArg;

            if (ClassesDAO.CopyLibrary.szNullVide(vszContenuSelectionArg) != "") {
                if (ClassesDAO.CopyLibrary.szNullVide(rszRenvSelection) != "") {
                    rszRenvSelection = rszRenvSelection + " ET ";
                }
                rszRenvSelection = rszRenvSelection + szTitreSelectionArg + " = " + ClassesDAO.CopyLibrary.szNullVide(vszContenuSelectionArg);
            }

            return rszRenvSelection;
        }

        /// <summary>
        /// Replaces accented letters with their plain letters and deletes a fixed set of symbols;
        /// null or empty input is returned as it came.
        /// </summary>
        public string szStripSpecialChars(string szVarArg)
        {
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szVarArg)) > 0)
            {
                //Var Locales
                int i;
                string szStringToReplace, szStringByReplacement;
                // The two strings are paired by position, so both must keep the same length and
                // order. Each pass replaces every occurrence of the i-th accented letter with the
                // i-th plain one, and binary comparison keeps case, so À becomes A and à becomes
                // a.
                szStringToReplace = "àâäéèêëìîïöôùüûçÀÂÄÉÈÊËÌÎÏÖÔÙÜÛÇ";
                szStringByReplacement = "aaaeeeeiiioouuucAAAEEEEIIIOOUUUC";
                for (i = 1; i <= Microsoft.VisualBasic.Strings.Len(szStringToReplace); i++)
                {
                    szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, Microsoft.VisualBasic.Strings.Mid(szStringToReplace, i, 1),
                        Microsoft.VisualBasic.Strings.Mid(szStringByReplacement, i, 1), Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                }
                // Each call removes every occurrence of one symbol. Their order does not matter,
                // since every replacement is empty and adds no symbol that a later call would
                // remove.
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "\"", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "&", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "#", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "{", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "}", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "[", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "]", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "|", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "_", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "@", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "°", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "=", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "*", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "%", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "!", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, ";", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, @"\", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "<", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, ">", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "§", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "~", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
                szVarArg = Microsoft.VisualBasic.Strings.Replace(szVarArg, "²", "", Compare: Microsoft.VisualBasic.CompareMethod.Binary);
            }
            return szVarArg;
        }
        
        /// <summary>
        /// Lower-cases only the first character and keeps the rest, so "Client" gives "client";
        /// null or empty input is returned as given.
        /// </summary>
        public string szFirstCaracterLower(string szChArg)
        {
            string rszFirstCaracterLower;
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szChArg)) == 0)
            {
                rszFirstCaracterLower = szChArg;
            }
            else if (Microsoft.VisualBasic.Strings.Len(szChArg) == 1)
            {
                rszFirstCaracterLower = Microsoft.VisualBasic.Strings.LCase(szChArg);
            }
            else
            {
                rszFirstCaracterLower = Microsoft.VisualBasic.Strings.LCase(Microsoft.VisualBasic.Strings.Mid(szChArg, 1, 1));
                rszFirstCaracterLower += Microsoft.VisualBasic.Strings.Mid(szChArg, 2);
            }
            return rszFirstCaracterLower;
        }

        /// <summary>
        /// Upper-case counterpart of szFirstCaracterLower, so "client" gives "Client", with the
        /// same handling of null, empty and one-character input.
        /// </summary>
        public string szFirstCaracterUpper(string szChArg)
        {
            string rszFirstCaracterUpper;
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szChArg)) == 0)
            {
                rszFirstCaracterUpper = szChArg;
            }
            else if (Microsoft.VisualBasic.Strings.Len(szChArg) == 1)
            {
                rszFirstCaracterUpper = Microsoft.VisualBasic.Strings.UCase(szChArg);
            }
            else
            {
                rszFirstCaracterUpper = Microsoft.VisualBasic.Strings.UCase(Microsoft.VisualBasic.Strings.Mid(szChArg, 1, 1));
                rszFirstCaracterUpper += Microsoft.VisualBasic.Strings.Mid(szChArg, 2);
            }
            return rszFirstCaracterUpper;
        }

        /// <summary>
        /// Adds a trailing semicolon unless the text already ends with one. Strings.Len returns 0
        /// for null, so null and empty input come back unchanged. Example: "a;b" gives "a;b;", and
        /// "a;b;" stays as it is.
        /// </summary>
        public string szAjoutePointVirguleEndOfString(string szChaineArg)
        {
            string rszAjoutePointVirguleEndOfString;
            int iLen = Microsoft.VisualBasic.Strings.Len(szChaineArg);
            rszAjoutePointVirguleEndOfString = szChaineArg;
            if (iLen != 0){
                if (Microsoft.VisualBasic.Strings.Mid(szChaineArg, iLen, 1) != ";"){
                    rszAjoutePointVirguleEndOfString = szChaineArg + ";";
                }            
            }
            return rszAjoutePointVirguleEndOfString;
        }

        /// <summary>
        /// Wraps the text in percent signs, the SQL LIKE wildcard; a null argument concatenates as
        /// empty and gives "%%".
        /// </summary>
        public string szEntourerChaineWithPourcentage(string szCommandeArg)
        {
            return "%" + szCommandeArg + "%";
        }

        /// <summary>
        /// Wraps the text in apostrophes without doubling any inside it; szFormateChaineSQL with
        /// bApostropheArg true does both.
        /// </summary>
        public string szEntourerChaineWithApostrophes(string szCommandeArg)
        {
            return "'" + szCommandeArg + "'";
        }

        /// <summary>
        /// Wraps the text in parentheses; a null argument gives "()".
        /// </summary>
        public string szEntourerChaineWithParentheses(string szCommandeArg)
        {
            return "(" + szCommandeArg + ")";
        }

        public string szGetComputerNameOnRegistryDatabase()
        {
            // Registry.GetValue returns the "" default when the value is missing and null when the
            // key is missing; Convert.ToString turns null into "", so the caller always gets a
            // string.
            return Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\ComputerName\ComputerName", "ComputerName", ""));
        }

        public bool bVersionOSIsWindowsServer2003()
        {
            bool rbVersionOSIsWindowsServer2003 = false;
            // Version 5.2 is also reported by an edition whose full name contains "Windows XP", so
            // the full name from ComputerInfo is checked to exclude it.
            if (System.Environment.OSVersion.Version.Major == 5 &&
                System.Environment.OSVersion.Version.Minor == 2 &&
                !new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName.Contains("Windows XP"))
            {
                rbVersionOSIsWindowsServer2003 = true;
            }
            return rbVersionOSIsWindowsServer2003;
        }
        //Seul Windows vista
        public bool bVersionOSIsWindowsVista()
        {
            bool rbVersionOSIsWindowsVista = false;
            // Version 6.0 is shared by Vista and its server counterpart, so the full name must
            // also contain "Windows Vista".
            if (System.Environment.OSVersion.Version.Major == 6 &&
                System.Environment.OSVersion.Version.Minor == 0 &&
                new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName.Contains("Windows Vista"))
            {
                rbVersionOSIsWindowsVista = true;
            }
            return rbVersionOSIsWindowsVista;
        }
        //Plus vista et Serveur 2008 et superieur
        public bool bVersionOSIsWindowsVistaOr2008OrLater()
        {
            bool rbVersionOSIsWindowsVistaOr2008OrLater = false;
            // Any major version 6 counts, whatever its minor number, as does any major version
            // above 6.
            if (System.Environment.OSVersion.Version.Major == 6){
                if (System.Environment.OSVersion.Version.Minor >= 0){
                    rbVersionOSIsWindowsVistaOr2008OrLater = true;
                }
            }
            else if (System.Environment.OSVersion.Version.Major > 6){
                rbVersionOSIsWindowsVistaOr2008OrLater = true;
            }
            return rbVersionOSIsWindowsVistaOr2008OrLater;
        }
        //Plus Windows 8 et Serveur 2012 et superieur
        public bool bVersionOSIsWindows8Or2012OrLater()
        {
            bool rVersionOSIsWindows8Or2012OrLater = false;
            // Within major version 6 only minor 2 and above count, so 6.0 and 6.1 give false; any
            // major version above 6 gives true.
            if (System.Environment.OSVersion.Version.Major == 6){
                if (System.Environment.OSVersion.Version.Minor >= 2) {
                    rVersionOSIsWindows8Or2012OrLater = true;
                }
            }
            else if (System.Environment.OSVersion.Version.Major > 6) {
                rVersionOSIsWindows8Or2012OrLater = true;
            }
            return rVersionOSIsWindows8Or2012OrLater;
        }

        /// <summary>
        /// Builds a French message saying that starting or stopping the named service is impossible
        /// because its start type is disabled. It shows the message only when
        /// ArgumentsDAO.CanFrmExceptionBeDisplayed() is true and enumAffDialogExceptionArg is No.
        /// </summary>
        private void AffDialogBoxServiceDisabled(ref StruArg strArgArg, string szSvcNameArg, bool bStartArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            string szModMsg;
            if (bStartArg)
            {
                szModMsg = "Démarrage";
            }
            else
            {
                szModMsg = "Arrêt";
            }
            szModMsg = szModMsg + " du service " + szSvcNameArg;
            szModMsg += " impossible. Le type de démarrage est désactivé.";
            if (ArgumentsDAO.CanFrmExceptionBeDisplayed() == true && enumAffDialogExceptionArg == EnumAffDialogException.No){
                ClassesDAO.CopyLibrary.DialogMess(true, szModMsg, "Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Follows the same pattern as AffDialogBoxServiceDisabled, with a message saying the
        /// service does not exist.
        /// </summary>
        private void AffDialogBoxServiceNoExists(ref StruArg strArgArg, string szSvcNameArg, bool bStartArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            string szModMsg;
            if (bStartArg)
            {
                szModMsg = "Démarrage";
            }
            else
            {
                szModMsg = "Arrêt";
            }
            szModMsg = szModMsg + " du service " + szSvcNameArg;
            szModMsg += " impossible. Ce service n'existe pas.";
            if (ArgumentsDAO.CanFrmExceptionBeDisplayed() == true && enumAffDialogExceptionArg == EnumAffDialogException.No){
                ClassesDAO.CopyLibrary.DialogMess(true, szModMsg, "Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Settles a result after a failure. A true result becomes false only when
        /// bErrorIfServiceNoExistsArg is true, and a false result stays false. So callers that pass
        /// false for that flag keep a true result even after an exception.
        /// </summary>
        private bool bTraiterErrorStartAndStopService(bool bErrorIfServiceNoExistsArg, bool bRepArg)
        {
            if (bRepArg == true){
                if (bErrorIfServiceNoExistsArg == true){
                    bRepArg = false;
                }
            }
            return bRepArg;
        }

        /// <summary>
        /// Looks the service up among all installed services with a case-insensitive name match.
        /// When found, it hands back a new ServiceController through svcArg and returns true;
        /// otherwise svcArg is null and the result is false.
        /// </summary>
        private bool bRechServiceNet(ref StruArg strArgArg, ref System.ServiceProcess.ServiceController svcArg, string szSvcNameArg, bool bErrorIfServiceNoExistsArg,
            EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool bRep = false;
            // svcArg is reset before the search, so on a miss the caller gets null rather than the
            // controller it passed in.
            svcArg = null;
            try{
                foreach (System.ServiceProcess.ServiceController s in System.ServiceProcess.ServiceController.GetServices()){
                    //Contrôle la casse
                    if (Microsoft.VisualBasic.Strings.UCase(s.ServiceName) == Microsoft.VisualBasic.Strings.UCase(szSvcNameArg)){
                        // The controller is built from the caller's spelling of the name, not from
                        // s.ServiceName.
                        svcArg = new System.ServiceProcess.ServiceController(szSvcNameArg);
                        bRep = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while listing services goes through
                // bTraiterErrorStartAndStopService. It is then passed to
                // AfficherDialogBoxErrorWithException with the caller's enum choices and the
                // LocalBaseErreursLog log name.
                bRep = bTraiterErrorStartAndStopService(bErrorIfServiceNoExistsArg, bRep);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szSvcNameArg, null, EnumWithArgLineCmde.No,
                    enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRep;
        }

        /// <summary>
        /// Stopped returns false; Running, StartPending, Paused and PausePending return true. Any
        /// other status, such as StopPending or ContinuePending, also returns false, so a service
        /// still stopping counts as stopped.
        /// </summary>
        private bool bServiceIsNotStopped(ref System.ServiceProcess.ServiceController svcArg)
        {
            if (svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped)){
                return false;
            }
            else if (svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Running) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.StartPending) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Paused) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.PausePending)){
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops a service and reports through bServiceStoppedArg whether it ended stopped,
        /// including when it was already stopped. Returns false when the service is still not
        /// stopped after the wait, or is missing while bErrorIfServiceNoExistsArg is true. A
        /// missing service with that flag false returns true, with bServiceStoppedArg false.
        /// </summary>
        public bool bStopServiceNet(ref StruArg strArgArg, string szSvcNameArg, ref bool bServiceStoppedArg, bool bErrorIfServiceNoExistsArg, 
            EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool rbStopServiceNet = true;
            bServiceStoppedArg = false;
            try
            {
                // When strArgArg.GetCoalaEnDevFrm() is true, each call writes an Information entry
                // to LocalBaseErreursLog.
                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("VB-bStopServiceNet", szSvcNameArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
                // This controller is only a placeholder; bRechServiceNet replaces it with the
                // found service or null.
                System.ServiceProcess.ServiceController svc = new System.ServiceProcess.ServiceController() ;
                if (bRechServiceNet(ref strArgArg, ref svc, szSvcNameArg, bErrorIfServiceNoExistsArg, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg))
                {
                    if (bServiceIsNotStopped(ref svc))
                    {
                        // Stop returns before the service has stopped, so WaitForStatus blocks up
                        // to 59 seconds for Stopped. If that time runs out it throws a timeout
                        // exception, which lands in the catch below.
                        var ts = new TimeSpan(0, 0, 59);
                        svc.Stop();
                        svc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, ts);
                        // Status is checked again after the wait, so the result reflects the state
                        // the service actually reached.
                        if (bServiceIsNotStopped(ref svc))
                        {
                            rbStopServiceNet = false;
                        }
                        else
                        {
                            bServiceStoppedArg = true;
                        }
                    }
                    else
                    {
                        //deja stoppé
                        bServiceStoppedArg = true;
                    }
                }
                else if (bErrorIfServiceNoExistsArg)
                {
                    //Service non trouvé
                    rbStopServiceNet = false;
                    // The not-found message appears only on this branch; when
                    // bErrorIfServiceNoExistsArg is false, a missing service produces no message.
                    AffDialogBoxServiceNoExists(ref strArgArg, szSvcNameArg, false, enumAffDialogExceptionArg);
                }
            }
            catch (Exception ex)
            {
                // With rbStopServiceNet still true, an exception yields false only when
                // bErrorIfServiceNoExistsArg is true; otherwise the method returns true while
                // bServiceStoppedArg stays false.
                rbStopServiceNet = bTraiterErrorStartAndStopService(bErrorIfServiceNoExistsArg, rbStopServiceNet);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szSvcNameArg, null, 
                    EnumWithArgLineCmde.No, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return rbStopServiceNet;
        }

        /// <summary>
        /// Reads the service's Start value under the Services registry key and returns false when
        /// it equals "4", the Windows start type for a disabled service. A missing key gives null,
        /// converted to "", so the service counts as enabled.
        /// </summary>
        private bool bCheckServiceStartStatus(string szSvcNameArg, bool bErrorIfServiceNoExistsArg,
            EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            //Le service est-il Active/Désactivé
            bool rbCheckServiceStartStatus = true;
            try{
                if (Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\" + szSvcNameArg, "Start", "")) == 
                    "4"){
                    rbCheckServiceStartStatus = false;
                }
            }
            catch (Exception ex)
            {
                // A failed registry read is settled by bTraiterErrorStartAndStopService and
                // reported the same way as the other service errors.
                rbCheckServiceStartStatus = bTraiterErrorStartAndStopService(bErrorIfServiceNoExistsArg, rbCheckServiceStartStatus);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szSvcNameArg, null, EnumWithArgLineCmde.No, 
                    enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return rbCheckServiceStartStatus;
        }

        /// <summary>
        /// Running returns false; Paused, PausePending, Stopped and StopPending return true.
        /// StartPending and ContinuePending fall through to false, so a service already starting
        /// counts as running and is not started again.
        /// </summary>
        private bool bServiceIsNotRunning(ref System.ServiceProcess.ServiceController svcArg)
        {
            if (svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Running))
            {
                return false;
            }
            else if (svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Paused) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.PausePending) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped) || 
                svcArg.Status.Equals(System.ServiceProcess.ServiceControllerStatus.StopPending))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of bStopServiceNet for starting. It finds the service, skips it when already
        /// running, checks the registry start type, then starts it and waits for Running.
        /// bServiceStartedArg is true when the service ends up running or already was. The result
        /// is false after a failed start, or for a missing or disabled service while
        /// bErrorIfServiceNoExistsArg is true.
        /// </summary>
        public bool bStartServiceNet(ref StruArg strArgArg, string szSvcNameArg, ref bool bServiceStartedArg, bool bErrorIfServiceNoExistsArg,
            EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool rbStartServiceNet = true;
            bServiceStartedArg = false;
            try
            {
                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("VB-bStartServiceNet", szSvcNameArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
                System.ServiceProcess.ServiceController svc = new System.ServiceProcess.ServiceController() ;
                if (bRechServiceNet(ref strArgArg, ref svc, szSvcNameArg, bErrorIfServiceNoExistsArg, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg))
                {
                    if (bServiceIsNotRunning(ref svc))
                    {
                        //Le service est-il Active/Désactivé
                        if (bCheckServiceStartStatus(szSvcNameArg, bErrorIfServiceNoExistsArg, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg))
                        {
                            //Start service after status is checked
                            var ts = new TimeSpan(0, 0, 59);
                            // As with stopping, WaitForStatus throws when the 59-second wait runs
                            // out, and the catch settles the result.
                            svc.Start();
                            svc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, ts);
                            if (bServiceIsNotRunning(ref svc))
                            {
                                rbStartServiceNet = false;
                            }
                            else
                            {
                                bServiceStartedArg = true;
                            }
                        }
                        else if (bErrorIfServiceNoExistsArg)
                        {
                            //dispositif desactivé
                            rbStartServiceNet = false;
                            // The disabled message is only reached when bErrorIfServiceNoExistsArg
                            // is true; with it false, a disabled service returns true with
                            // bServiceStartedArg false and no message.
                            AffDialogBoxServiceDisabled(ref strArgArg, szSvcNameArg, true, enumAffDialogExceptionArg);
                        }
                    }
                    else
                    {
                        //deja démaré
                        bServiceStartedArg = true;
                    }
                }
                else if (bErrorIfServiceNoExistsArg)
                {
                    //Service non trouve
                    rbStartServiceNet = false;
                    AffDialogBoxServiceNoExists(ref strArgArg, szSvcNameArg, true, enumAffDialogExceptionArg);
                }
            }
            catch (Exception ex)
            {
                // As in bStopServiceNet, an exception gives false only when
                // bErrorIfServiceNoExistsArg is true, and bServiceStartedArg stays false either
                // way.
                rbStartServiceNet = bTraiterErrorStartAndStopService(bErrorIfServiceNoExistsArg, rbStartServiceNet);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szSvcNameArg, null, EnumWithArgLineCmde.No, 
                    enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return rbStartServiceNet;
        }

        /// <summary>
        /// Writes a string value with Registry.SetValue, which creates the key when it is missing;
        /// the key name must begin with a root such as HKEY_LOCAL_MACHINE. On failure it returns
        /// false and passes the key, entry and value joined by "/" to
        /// AfficherDialogBoxErrorWithException.
        /// </summary>
        public bool bWriteKeyStringOnRegistryDatabase(string szKeyNameArg, string szEntrynameArg, string szValueArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool bRep;
            try {
                bRep = true;
                Microsoft.Win32.Registry.SetValue(szKeyNameArg, szEntrynameArg, szValueArg, Microsoft.Win32.RegistryValueKind.String);
            } catch (Exception ex) {
                bRep = false;
                string szWhere = szKeyNameArg + "/" + szEntrynameArg + "/" + szValueArg; ;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bWriteKeyStringOnRegistryDatabase", szWhere, 
                    EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg);
            }
            return bRep;
        }

        /// <summary>
        /// Shows a save dialog and returns the chosen path, or "" when the user cancels. The filter
        /// gets a specific entry only when both stFiltreArg and stDefautExt are non-empty, and
        /// always ends with an all-files entry. Example: "Excel" and "xls" give "Excel
        /// (*.xls)|*.xls|Tous fichiers (*.*)|*.*".
        /// </summary>
        public string szSaveFileWithWindowOpenFile(string stFiltreArg, int lgIdxFiltre, string stTitre, string stInitFile, string stInitDir, string stDefautExt)
        {
            string rszSaveFileWithWindowOpenFile;
            SaveFileDialog dlgfO = new SaveFileDialog();
            string stCompletFiltreSpe;

            stCompletFiltreSpe = "";
            if (Microsoft.VisualBasic.Strings.Len(stFiltreArg) > 0 && Microsoft.VisualBasic.Strings.Len(stDefautExt) > 0){
                stCompletFiltreSpe = stFiltreArg + " (*." + stDefautExt + ")|*." + stDefautExt + "|";
            }
            stCompletFiltreSpe += "Tous fichiers (*.*)|*.*";

            dlgfO.InitialDirectory = stInitDir; 
            dlgfO.Filter = stCompletFiltreSpe;
            // FilterIndex is 1-based, so 1 picks the specific entry when it exists and 2 the
            // all-files entry.
            dlgfO.FilterIndex = lgIdxFiltre;
            // The file need not exist yet, and the user is asked before an existing file is
            // overwritten. DefaultExt is added when the typed name has no extension.
            dlgfO.AddExtension = true;
            dlgfO.CheckPathExists = true;
            dlgfO.CheckFileExists = false;
            dlgfO.RestoreDirectory = false;
            dlgfO.OverwritePrompt = true;
            dlgfO.FileName = stInitFile;
            dlgfO.Title = stTitre;
            dlgfO.DefaultExt = stDefautExt;
            if (dlgfO.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                rszSaveFileWithWindowOpenFile = dlgfO.FileName;
            } else {
                rszSaveFileWithWindowOpenFile = "";
            }
            return rszSaveFileWithWindowOpenFile;
        }

        /// <summary>
        /// Open counterpart of szSaveFileWithWindowOpenFile, built on the same filter.
        /// CheckFileExists makes the dialog refuse names of files that do not exist, and cancelling
        /// returns "".
        /// </summary>
        public string szOpenFileWithWindowOpenFile(string stFiltreArg, int lgIdxFiltre, string stTitre, string stInitFile, string stInitDir, string stDefautExt)
        {
            string rszOpenFileWithWindowOpenFile;
            OpenFileDialog dlgfO = new OpenFileDialog();
            string stCompletFiltreSpe;

            stCompletFiltreSpe = "";
            if (Microsoft.VisualBasic.Strings.Len(stFiltreArg) > 0 && Microsoft.VisualBasic.Strings.Len(stDefautExt) > 0){
                stCompletFiltreSpe = stFiltreArg + " (*." + stDefautExt + ")|*." + stDefautExt + "|";
            }
            stCompletFiltreSpe += "Tous fichiers (*.*)|*.*";

            dlgfO.InitialDirectory = stInitDir; 
            dlgfO.Filter = stCompletFiltreSpe;
            dlgfO.FilterIndex = lgIdxFiltre;
            dlgfO.CheckPathExists = true;
            dlgfO.CheckFileExists = true;
            dlgfO.RestoreDirectory = false;
            dlgfO.FileName = stInitFile;
            dlgfO.Title = stTitre;
            dlgfO.DefaultExt = stDefautExt;
            if (dlgfO.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                rszOpenFileWithWindowOpenFile = dlgfO.FileName;
            } else {
                rszOpenFileWithWindowOpenFile = "";
            }
            return rszOpenFileWithWindowOpenFile;
        }

    }

}
