/*
 * Selects invoices with SQL built from the saved filter and the treatment type, then processes
 * them one row at a time through a single StruImprFactures passed by reference. For each invoice
 * it loads the dossier, entity, group, line and instalment data, and then does one of three
 * things: reuse a PDF stored in the database, rebuild the invoice, or skip it. Rebuilding either
 * fills PostScript templates into a PS file that Ghostscript turns into a PDF, or feeds the
 * modelled JSON output. It can also clear and rewrite the calculated tables. Each resulting PDF is
 * appended to one merged destination file.
 */
namespace BillingDAO.ImprModeleFactAndMP100
{
    using System;
    using System.Diagnostics;
    using static Microsoft.VisualBasic.DateAndTime;
    using static Microsoft.VisualBasic.Information;
    using static Microsoft.VisualBasic.Strings;
    using BillingDAO.ConstantsTypes;
    using CalneLia.BillingCore.ConstantsTypes;
    using CalneLia.BillingCore.Database;

    /// <summary>
    /// Holds no invoice data of its own. Apart from the three helper properties, every method reads
    /// and writes the StruImprPS or StruImprFactures handed to it by reference. The open-file flag,
    /// the recordsets and the cached entity data therefore live in those structures and travel with
    /// them from call to call.
    /// </summary>
    public class ImprFact01
    {
        #region  declare variables

        /// <summary>
        /// Set once by the constructor. It supplies the billing service that extracts stored PDFs
        /// from the database, the shared filter settings read by
        /// LoadElementFacturationXmlForStruImprFactures, the progress counter and the call that
        /// hides the main window.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Set once by the constructor and used by nearly every method. It gives access to the
        /// string and null helpers, the SQL literal builders, record lookups, recordset opening,
        /// configuration reads, error logging, and the other ImprFact classes that print lines and
        /// totals and write the modelled output.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Created here rather than injected. In this class it only resets structures: the fiscal
        /// year of an invoice without a date, and the FactureImpr and FactureLibelleImpr structures
        /// before their calculated rows are rewritten.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        #endregion

        #region  procedures and functions

        /// <summary>
        /// Neither helper is checked here. A null argument fails only at its first use inside a
        /// method, and even the catch blocks go through ClassesDAO to log the error, so both must
        /// be valid before any method is called.
        /// </summary>
        public ImprFact01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
        }

        /// <summary>
        /// Escapes a value for use inside a PostScript string literal. "(", ")" and "\" get a
        /// leading backslash, and "€" becomes the octal escape \200, its Windows-1252 code, which
        /// matches the encoding used when the output is written. Example: "A(1)€" gives
        /// "A\(1\)\200". Null or empty input gives "".
        /// </summary>
        private string szFormateChaineImprimerPS(string szChArg)
        {
            string ch;
            string sz;
            int n;
            int i;

            try
            {
                sz = "";
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChArg))
                {
                    n = Len(szChArg);
                }
                else
                {
                    n = 0;
                }
                // The loop tests i >= n only after it has handled a character, so it always
                // handles at least one. This guard keeps empty and null input out of the loop, and
                // for such input the result stays "".
                if (n > 0)
                {
                    bool _rg_Sortie = false;
                    i = 1;
                    // Walks the value one character at a time with VB's 1-based Mid, stopping
                    // after position n, so every character is handled exactly once.
                    while (!_rg_Sortie)
                    {
                        ch = Microsoft.VisualBasic.Strings.Mid(szChArg, i, 1);
                        // These are the three characters that PostScript treats specially inside a
                        // parenthesised string. Each one gets a backslash in front and is then
                        // kept. For example, "a\b" becomes "a\\b", and an unbalanced ")" in a name
                        // cannot end the string early.
                        if (ch == ")" || ch == "(" || ch == @"\")
                        {
                            sz = sz + @"\" + ch;
                        }
                        else if (ch == "€")
                        {
                            sz += @"\200";
                        }
                        else
                        {
                            sz += ch;
                        }
                        if (i >= n)
                        {
                            _rg_Sortie = true;
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the whole value is replaced by "", so a failed argument prints as an
                // empty field instead of as a partial one.
                sz = "";
                // This handler passes EnumEndPrgException.Yes, while the template methods that
                // call this formatter pass No or the caller's value. The logged detail argument is
                // empty, so the message does not show the value that was being escaped.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szFormateChaineImprimerPS", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return sz;
        }

        /// <summary>
        /// Reads the template file named by szPathPSOrigine and szFileNamePSOrigine into
        /// szContenuFilePS. With bWithCopyInTempArg the file is first copied into the local
        /// temporary folder and read from there. On any failure szContenuFilePS is left as "" and
        /// false is returned.
        /// </summary>
        private bool bChargeFilePS(ref StruImprPS strImprPSArg, bool bWithCopyInTempArg)
        {
            // A new wrapper is made on every call. bTransformeContenuFilePS can call this method
            // up to three times for one template, so each attempt opens its own file handle, and
            // the close below releases it.
            var rsFile = new BillingDAO.Libraries.StruFileFSO(ArgumentsDAO, ClassesDAO);
            string sz = string.Empty;
            string szPathFileName;
            bool b = false;

            try
            {
                rsFile.Initialize();

                var szLastErrorMessage = "";
                // b starts true so that, when no temporary copy is asked for, the existence and
                // size check below runs directly on the origin path.
                b = true;
                sz = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strImprPSArg.szPathPSOrigine);
                sz += strImprPSArg.szFileNamePSOrigine;
                if (bWithCopyInTempArg)
                {
                    // The folder for the temporary copy is created first, so the copy does not
                    // fail just because the folder is missing on a workstation that has never used
                    // it.
                    szPathFileName = ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal();
                    ClassesDAO.CopyLibraries.CreerRepertoire(szPathFileName);
                    // The copy keeps the template's file name, so a later copy of the same
                    // template overwrites the earlier one in the temporary folder.
                    szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFileName) + strImprPSArg.szFileNamePSOrigine;
                    b = ClassesDAO.CopyLibraries.bCopyFileWithFSO(sz, szPathFileName, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, szLastErrorMessage);
                    // From here on, sz names the copy. The size check, the open, the read and the
                    // path logged by the catch all refer to the copy, not to the origin.
                    sz = szPathFileName;
                }

                if (b)
                {
                    // Checks that the file exists and has a size, so an empty template counts as a
                    // failure here rather than producing an empty page.
                    b = ClassesDAO.Library.bTesteExisteFichierTaille(sz, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                }
                if (b)
                {
                    // The path, the delete flag and the access mode are set on the wrapper before
                    // bOpenFileFSO runs, because bOpenFileFSO receives the wrapper itself as its
                    // only argument.
                    rsFile.szPathFileName = sz;
                    // The file is opened read-only and is never deleted before opening, because it
                    // is a shared template.
                    rsFile.bSupprFileBeforeOpen = false;
                    rsFile.iModeOuvertureFile = System.IO.FileAccess.Read;
                    if (rsFile.bOpenFileFSO(rsFile))
                    {
                        // The content is cleared just before the read, so a failing read starts
                        // from empty. The !b test below clears it again in any case.
                        strImprPSArg.szContenuFilePS = string.Empty;
                        if (!rsFile.bReadAllFileFSO(rsFile, ref strImprPSArg.szContenuFilePS))
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }
                    // The file is closed whether the read succeeded or not.
                    rsFile.CloseFileFSO(rsFile);
                    if (!b)
                    {
                        strImprPSArg.szContenuFilePS = "";
                    }
                }
            }
            catch (Exception ex)
            {
                b = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bChargeFilePS", sz, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // The finally block guarantees that a failed load, including one that threw, never
                // leaves stale content from an earlier template in szContenuFilePS.
                if (!b)
                {
                    strImprPSArg.szContenuFilePS = "";
                }
            }
            // The result is true only when the file was found with a size, opened, and read
            // completely, after the temporary copy when one was asked for.
            return b;
        }

        /// <summary>
        /// Looks up a substitution variable by exact, case-sensitive name in slots 1 to 101 of
        /// strVarSubstitueePS. It returns the first match, or "" when no slot matches. Slot 0 is
        /// never read.
        /// </summary>
        private string szRenvContenuVariableSubstituee(ref StruImprPS strImprPSArg, ref string szVariableNameArg)
        {
            int i;
            bool _rg_Sortie;
            string sz;

            try
            {
                sz = "";
                i = 1;
                _rg_Sortie = false;
                while (!_rg_Sortie)
                {
                    // Names are compared with ==, so "Total" and "total" are different variables.
                    // strVarSubstitueePS needs at least 102 entries because slot 101 is read. A
                    // shorter table throws, and the catch then returns "".
                    if (strImprPSArg.strVarSubstitueePS[i].szNameVariable == szVariableNameArg)
                    {
                        sz = strImprPSArg.strVarSubstitueePS[i].szContenuVariable;
                        _rg_Sortie = true;
                    }
                    i++;
                    // Stops after slot 101, which is also the highest index accepted for "<$n>"
                    // tags.
                    if (i > 101)
                    {
                        _rg_Sortie = true;
                    }
                }
            }
            catch (Exception ex)
            {
                sz = "";
                // This handler passes EnumEndPrgException.No. A failed lookup therefore returns
                // "", and the template filling goes on with an empty field instead of failing the
                // whole template.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szRenvContenuVariableSubstituee", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return sz;
        }

        /// <summary>
        /// Fills a PostScript template into objString. Tags between "&lt;" and "&gt;" are replaced:
        /// "&lt;$n&gt;" by szTabArg[n], escaped; "&lt;!Name&gt;" by the substituted variable, as
        /// stored; "&lt;Name&gt;" by the substituted variable, escaped; "&lt;&gt;" by nothing. Text
        /// outside tags is copied unchanged. Returns false if the template file cannot be loaded.
        /// </summary>
        private bool bTransformeContenuFilePS(ref StruImprPS strImprPSArg)
        {
            bool _rg_Sortie;
            int i, j, x, n;
            // szChNumeric holds the text between the brackets for every tag kind: the digits of a
            // "$" tag, or the variable name for the other two forms.
            var szChNumeric = default(string);
            bool r;

            try
            {
                r = true;
                // The load is tried twice from the origin path and then once more from a copy in
                // the local temporary folder, so a template that cannot be read in place can still
                // be used.
                if (!bChargeFilePS(ref strImprPSArg, false))
                {
                    if (!bChargeFilePS(ref strImprPSArg, false))
                    {
                        if (!bChargeFilePS(ref strImprPSArg, true))
                        {
                            r = false;
                        }
                    }
                }
                if (r)
                {
                    // objString is rebuilt for every template, so it holds only the output of this
                    // call. An empty template leaves it empty and still returns true.
                    strImprPSArg.objString = new System.Text.StringBuilder();
                    if (strImprPSArg.szContenuFilePS.Length > 0)
                    {
                        _rg_Sortie = false;
                        // i marks the first character not yet copied to objString, as a 1-based
                        // position. It only moves forward past each tag, so the loop ends once no
                        // "<" is left at or after it.
                        i = 1;
                        bool _rg_bRemplace = false;
                        while (!_rg_Sortie)
                        {
                            // Positions here are 1-based in the VB style, so IndexOf is started at
                            // i - 1 and its result shifted by one; x == 0 then means that no
                            // further "<" exists. Example: for "ab<$1>cd" with i = 1, x = 3 and j
                            // = 6.
                            x = (strImprPSArg.szContenuFilePS.IndexOf("<", i - 1) + 1);
                            if (x == 0)
                            {
                                _rg_Sortie = true;
                                // Without any tag in the file the whole content is copied in one
                                // piece. Otherwise only the rest after the last processed tag is
                                // added, because everything before it was appended tag by tag.
                                if (!_rg_bRemplace)
                                {
                                    strImprPSArg.objString.Append(strImprPSArg.szContenuFilePS);
                                }
                                else
                                {
                                    strImprPSArg.objString.Append(Microsoft.VisualBasic.Strings.Mid(strImprPSArg.szContenuFilePS, i));
                                }
                            }
                            else
                            {
                                // The search for ">" starts at the "<" itself, so the first ">"
                                // after it closes the tag. A second "<" before that ">" becomes
                                // part of the tag text: "<a<b>" reads the name "a<b".
                                j = (strImprPSArg.szContenuFilePS.IndexOf(">", x - 1) + 1);
                                if (j == 0)
                                {
                                    i = x + 1;
                                }
                                else
                                {
                                    // Appends the literal text lying between the end of the
                                    // previous tag and this "<". Nothing is appended when two tags
                                    // are adjacent.
                                    if (i < x)
                                    {
                                        strImprPSArg.objString.Append(Microsoft.VisualBasic.Strings.Mid(strImprPSArg.szContenuFilePS, i, x - i));
                                    }
                                    // "<>" holds no name, so it is dropped and scanning resumes
                                    // after it.
                                    if (j == x + 1)
                                    {
                                        i = j + 1;
                                    }
                                    else
                                    {
                                        // Example: "<!Total>" reads the name from x + 2 and writes
                                        // the value of "Total" unescaped, while "<Total>" reads
                                        // from x + 1 and writes the same value escaped. A variable
                                        // whose name starts with "$" or "!" therefore cannot be
                                        // used in the plain form.
                                        switch (Mid(strImprPSArg.szContenuFilePS, x + 1, 1))
                                        {
                                            case "$":
                                                {
                                                    // Example: in "<$12>", x points at "<" and j at ">",
                                                    // so the digits start at x + 2 and their length is j
                                                    // - x - 2 = 2.
                                                    szChNumeric = Mid(strImprPSArg.szContenuFilePS, x + 2, j - x - 2);
                                                    if (IsNumeric(szChNumeric) == false)
                                                    {
                                                        // A non-numeric index, or one above 101, drops the
                                                        // tag without writing anything. The index is the
                                                        // slot number of szTabArg, which is filled from 1.
                                                        break;
                                                    }
                                                    // IsNumeric also accepts decimals and values too
                                                    // large for an int, and Convert.ToInt32 throws on
                                                    // those. The catch then returns false, and
                                                    // EcrireFichierPSTransforme writes nothing for the
                                                    // whole template.
                                                    n = System.Convert.ToInt32(szChNumeric);
                                                    // Only the upper bound is checked. "<$-1>" passes
                                                    // both tests, and indexing szTabArg with -1 fails,
                                                    // which also ends in the catch. "<$0>" reads slot 0.
                                                    if (n > 101)
                                                    {
                                                        break;
                                                    }
                                                    _rg_bRemplace = true;
                                                    // An unset slot prints as an empty field, because
                                                    // szFormateChaineImprimerPS turns null into "".
                                                    // szTabArg needs at least 102 entries for "<$101>"
                                                    // to be read.
                                                    strImprPSArg.objString.Append(szFormateChaineImprimerPS(strImprPSArg.szTabArg[n]));
                                                    break;
                                                }

                                            case "!":
                                                {
                                                    // The "!" form writes the variable content without
                                                    // PostScript escaping, so that content may carry
                                                    // PostScript code or escapes of its own.
                                                    szChNumeric = Mid(strImprPSArg.szContenuFilePS, x + 2, j - x - 2);
                                                    strImprPSArg.objString.Append(szRenvContenuVariableSubstituee(ref strImprPSArg, ref szChNumeric));
                                                    _rg_bRemplace = true;
                                                    break;
                                                }

                                            default:
                                                {
                                                    // Without a prefix the whole text inside the
                                                    // brackets is the variable name, and the value is
                                                    // escaped like the "$" arguments.
                                                    szChNumeric = Mid(strImprPSArg.szContenuFilePS, x + 1, j - x - 1);
                                                    strImprPSArg.objString.Append(szFormateChaineImprimerPS(szRenvContenuVariableSubstituee(ref strImprPSArg, ref szChNumeric)));
                                                    _rg_bRemplace = true;
                                                    break;
                                                }
                                        }
                                        // Scanning resumes just after ">", so a ">" inside the
                                        // literal text after a tag is copied as ordinary text.
                                        i = j + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // When an exception stops the scan, objString may hold part of the output. Because
                // r is false, EcrireFichierPSTransforme skips the write, so this partial text
                // never reaches the PS file.
                r = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTransformeContenuFilePS", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return r;
        }

        /// <summary>
        /// Appends the filled-in template to the destination PS file. On the first call for an
        /// open/close cycle any existing destination file is deleted and a new one is created.
        /// Later calls keep appending, so several templates (header, listing, invoice body) end up
        /// in one PS file in call order.
        /// </summary>
        public void EcrireFichierPSTransforme(ref StruImprPS strImprPSArg)
        {
            try
            {
                // bOpenFilePSDestination alone tells a first write from a later one.
                // FermerFichierPSTransforme sets it back to false. If that close is skipped, the
                // next invoice's templates are added to the same stream.
                if (!strImprPSArg.bOpenFilePSDestination)
                {
                    // The old file is deleted before the open in Append mode. Without this, a new
                    // run would add its templates after whatever an earlier run left in the file.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strImprPSArg.szPathFileNamePSDestination, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                    {
                        // File.Delete throws when another process holds the file open. The catch
                        // then logs the error, and nothing is opened or written for this template.
                        System.IO.File.Delete(strImprPSArg.szPathFileNamePSDestination);
                    }
                    // FileMode.Append is used so that every later write goes to the end of the
                    // file. The stream stays open across calls until FermerFichierPSTransforme
                    // closes it.
                    strImprPSArg.objFilePSDestination = new System.IO.FileStream(strImprPSArg.szPathFileNamePSDestination, System.IO.FileMode.Append);
                    strImprPSArg.bOpenFilePSDestination = true;
                }
                // When the template cannot be loaded nothing is written, but the destination file
                // stays open for the next templates.
                if (bTransformeContenuFilePS(ref strImprPSArg))
                {
                    // Windows-1252 is used so that the characters of French text map to single
                    // bytes, as the PostScript templates expect. Characters outside that code page
                    // are replaced by the encoder.
                    var uniEncoding = System.Text.Encoding.GetEncoding(1252);
                    byte[] baFileContenu = uniEncoding.GetBytes(strImprPSArg.objString.ToString());

                    // FileStream buffers the write, so the bytes may reach the disk only when
                    // FermerFichierPSTransforme closes the stream. The file size is therefore only
                    // meaningful after that close, which is when ImprimerCalculerFactures checks
                    // it.
                    strImprPSArg.objFilePSDestination.Write(baFileContenu, 0, baFileContenu.Length);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with EnumEndPrgException.No and not passed on. The method
                // returns nothing, so a failed template leaves its part of the PS file missing and
                // the caller goes on with the next template.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EcrireFichierPSTransforme", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

            }
        }

        /// <summary>
        /// Overload without a result. It passes EnumEndPrgException.No to the error handler and
        /// discards whether the close worked.
        /// </summary>
        public void FermerFichierPSTransforme(ref StruImprPS strImprPSArg)
        {
            FermerFichierPSTransforme(ref strImprPSArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Closes the destination PS file when it is open and clears the flag, so the next
        /// EcrireFichierPSTransforme starts a new file. Calling it while the file is closed does
        /// nothing and returns true.
        /// </summary>
        public bool FermerFichierPSTransforme(ref StruImprPS strImprPSArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // The flag is cleared only after Close returns. If Close throws, the flag stays
                // true, the catch returns false, and the next EcrireFichierPSTransforme writes to
                // the same stream object instead of opening a new file.
                if (strImprPSArg.bOpenFilePSDestination)
                {
                    strImprPSArg.objFilePSDestination.Close();
                    strImprPSArg.bOpenFilePSDestination = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EcrireFichierPSTransforme", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Fills a template from c:\txt.txt with three arguments and one variable, and writes the
        /// result to c:\txtDest.txt. The variable content holds "(", ")" and "\" so that the
        /// escaping of "&lt;NameTotot&gt;" can be checked against the raw output of
        /// "&lt;!NameTotot&gt;".
        /// </summary>
        public void TesterContenuPS()
        {
            StruImprPS strImprPS = new StruImprPS();
            strImprPS.Initialize();
            strImprPS.szPathFileNamePSDestination = @"c:\txtDest.txt";
            // The tables are filled only after RazTableauxImprPS has run. The invoice code keeps
            // the same order before each template.
            strImprPS.RazTableauxImprPS();
            strImprPS.szPathPSOrigine = @"c:\";
            strImprPS.szFileNamePSOrigine = "txt.txt";
            strImprPS.szTabArg[1] = "Arg1";
            strImprPS.szTabArg[2] = "Arg2";
            strImprPS.szTabArg[3] = "Arg3";
            strImprPS.strVarSubstitueePS[1].szNameVariable = "NameTotot";
            // The C# literal is Contenutotot()\ with one backslash. Through "<NameTotot>" it
            // prints as Contenutotot\(\)\\, while "<!NameTotot>" writes it unchanged.
            strImprPS.strVarSubstitueePS[1].szContenuVariable = "Contenutotot()\\";
            EcrireFichierPSTransforme(ref strImprPS);
            // Closing flushes the output and clears the flag, so a second test run deletes and
            // recreates the destination file.
            FermerFichierPSTransforme(ref strImprPS);
        }

        /// <summary>
        /// Overload that passes EnumEndPrgException.No to the error handler and drops the result.
        /// </summary>
        public void ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref StruImprFactures strImprFacturesArg)
        {
            ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Brings the entity structures (dossier, labels, other data, third and fourth parts,
        /// customer account, fiscal year) in line with the billing group of the current invoice.
        /// Each one is reloaded only when its stored record number differs from the group's, so
        /// invoices of the same entity in a row reuse data already loaded.
        /// </summary>
        public bool ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // Charger les données de l'entité de la société visualisée
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDosEntite.vlDosNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    // The group's dossier number is stored in the structure before the lookup,
                    // because the structure is the only key that
                    // bRechEnregTableDossiersWithNoEnreg is given.
                    strImprFacturesArg.strDosEntite.vlDosNoEnreg = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strImprFacturesArg.strArg, strImprFacturesArg.strDosEntite);
                }

                // Charger les données liées à l'entité de la société visualisée
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDolEntite.vlDolNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    // Unlike the other blocks, the record number is not set here before the
                    // lookup. The lookup is driven by the entity dossier loaded just above.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierLibelleWithCode(strImprFacturesArg.strArg, strImprFacturesArg.strDolEntite, strImprFacturesArg.strDosEntite);
                }
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDodEntite.vlDodNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    // This block follows the same pattern as the label block: the lookup is by
                    // code, keyed on the entity dossier, and the record number is not set first.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strImprFacturesArg.strArg, strImprFacturesArg.strDodEntite, strImprFacturesArg.strDosEntite);
                }
                // Every check compares the cached record number with the group's dossier number,
                // not with the group itself. Two invoices from different groups that share the
                // same entity dossier therefore reuse the data already loaded.
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDotEntite.vlDotNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    strImprFacturesArg.strDotEntite.vlDotNoEnregDos = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                    // DossierTer and DossierQuatre are found by record number. Their numbers are
                    // therefore stored before the lookups, as is done for the dossier itself.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strImprFacturesArg.strArg, strImprFacturesArg.strDotEntite);
                }
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDoqEntite.vlDoqNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    strImprFacturesArg.strDoqEntite.vlDoqNoEnregDos = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strImprFacturesArg.strArg, strImprFacturesArg.strDoqEntite);
                }
                // This block repeats the DossierAutre check after the lookup by code. It runs only
                // if that lookup left a record number other than the group's, and then searches by
                // record number.
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDodEntite.vlDodNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos))
                {
                    strImprFacturesArg.strDodEntite.vlDodNoEnregDos = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithNoEnregDos(strImprFacturesArg.strArg, strImprFacturesArg.strDodEntite);
                }

                // The customer account depends on both the invoiced dossier and the entity, so it
                // is reloaded when either of the two changes.
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosDossier) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnregDos) || ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosEntite) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDosEntite.vlDosNoEnreg))
                {
                    // Both keys are stored before the lookup, and the lookup is given only the
                    // structure, so the account it finds matches the pair just written.
                    strImprFacturesArg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosDossier = strImprFacturesArg.strFac.vlFacNoEnregDos;
                    strImprFacturesArg.strUnEltLignePrelev2.strDcc.vlDccNoEnregDosEntite = strImprFacturesArg.strDosEntite.vlDosNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strImprFacturesArg.strArg, strImprFacturesArg.strUnEltLignePrelev2.strDcc);
                }

                // Charger les données liées à l'exercice
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDate))
                {
                    // The fiscal year is reloaded when the entity changes or when the invoice date
                    // is not strictly inside the cached year. An invoice dated exactly on the
                    // start or end date also triggers a reload, because the comparisons use <= 0
                    // and >= 0.
                    if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strExeEntite.vlExeNoEnregDos) != ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDosEntite.vlDosNoEnreg) || ClassesDAO.CopyLibrary.iCompDateNull(strImprFacturesArg.strFac.vFacDate, strImprFacturesArg.strExeEntite.vExeDateDebut) <= 0 || ClassesDAO.CopyLibrary.iCompDateNull(strImprFacturesArg.strFac.vFacDate, strImprFacturesArg.strExeEntite.vExeDateFin) >= 0)
                    {
                        // strExeEntite is passed by ref. The lookup receives the entity dossier
                        // and the invoice date so it can find the fiscal year that contains that
                        // date.
                        ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strImprFacturesArg.strArg, ref strImprFacturesArg.strExeEntite, strImprFacturesArg.strDosEntite, strImprFacturesArg.strFac.vFacDate);
                    }
                }
                else
                {
                    // An invoice without a date gets an empty fiscal year, so no year from a
                    // previous invoice is carried over.
                    RazStructTables.RazStruTableExercices(strImprFacturesArg.strExeEntite);
                }
                // The lookup results are not checked. The method returns true once every block has
                // run, and only an exception makes it return false.
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChargerDatasEntiteImprFacturesWithGrpNoEnregDos", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Sets lTypeImprEcheances: 2 when the invoice has no instalments; 1 when instalments go on
        /// a separate page, either because the group asks for it or because there are more than 12;
        /// 0 when up to 12 instalments fit on the invoice itself. Example: 13 instalments give 1
        /// even when the group setting is off.
        /// </summary>
        public void RechImprimerEcheancierFactureOnOnePageDifferencie(ref StruImprFactures strImprFacturesArg)
        {
            // lNbreEcheances is set by OpenRecordSetFaeImprAndCompta, which must run for the
            // current invoice first. A count left over from another invoice would pick the wrong
            // layout.
            if (strImprFacturesArg.lNbreEcheances > 0)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprEcheancierFactureSurPageDifferenciee))
                {
                    strImprFacturesArg.lTypeImprEcheances = 1;
                }
                else if (strImprFacturesArg.lNbreEcheances > 12)
                {
                    strImprFacturesArg.lTypeImprEcheances = 1;
                }
                else
                {
                    strImprFacturesArg.lTypeImprEcheances = 0;
                }
            }
            else
            {
                strImprFacturesArg.lTypeImprEcheances = 2;
            }
        }

        /// <summary>
        /// Grants the full invoice modeller to system or development users first. Otherwise it
        /// grants it to workstations whose local configuration sets ADMMODELISATEURFACT in section
        /// GI, and it refuses it in every other case. strArgArg is passed by ref but is not
        /// changed.
        /// </summary>
        public bool bDroitForModelisateurFactureVersionFull(ref StruArg strArgArg)
        {
            bool b;

            if (ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(strArgArg))
            {
                b = true;
            }
            else if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "ADMMODELISATEURFACT"))
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// True whenever a single invoice record number is set, whatever the mail settings are. The
        /// regeneration filter in szRenvQryWhereImprFactures uses it to tell a single-invoice run
        /// from a batch run.
        /// </summary>
        public bool bEnvoiOneFactureParMail(ref StruImprFactures strImprFacturesArg)
        {
            if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlNoEnregFacImprFrm) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void RensQryWhereFactureElectro(ref StruImprFactures strImprFacturesArg, ref string szQryWh)
        {
            if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlNoEnregFacImprFrm) == 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWh);
                szQryWh = szQryWh + "Fac01.facEtat In (";
                szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("I", false);
                szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("C", false);
                szQryWh = szQryWh + ")" + Space(1);
                // Electronic invoices are built from the stored calculated tables, so an invoice
                // whose data were never calculated is left out.
                szQryWh = szQryWh + "And IsNull(Fac01.facDatasCalculeesRenseignees, 0) = 1";
            }
        }

        /// <summary>
        /// Adds the state filter for locking and unlocking: state P, H, empty or NULL. The outer
        /// parentheses keep the OR from binding to conditions that come before it.
        /// </summary>
        private void RenvQryWhereVerrouDeverrouFact(ref string szQryWh)
        {
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWh);
            szQryWh = szQryWh + "(Fac01.facEtat In (";
            szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("P", false);
            szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("H", false);
            // szRenvChaineSQL("", false) adds the empty-string literal with no trailing comma,
            // which closes the IN list.
            szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("", false);
            szQryWh = szQryWh + ")" + Space(1);
            szQryWh = szQryWh + "Or Fac01.facEtat Is Null)";
        }

        private void RenvQryWhereDenumeroterFacture(ref string szQryWh)
        {
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWh);
            szQryWh = szQryWh + "(Fac01.facEtat In (";
            szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("I", false);
            szQryWh = szQryWh + ClassesDAO.Library.szRenvChaineSQL("C", false);
            szQryWh = szQryWh + ")" + Space(1) + ")";
        }

        /// <summary>
        /// Builds the WHERE clause that selects invoices for the current iTypeTraitement, with a
        /// leading " Where " or "" when there is no condition. When a single invoice record number
        /// is given, the entity, dossier, group and date filters are all skipped and only that
        /// invoice, plus the treatment filters, applies.
        /// </summary>
        private string szRenvQryWhereImprFactures(ref StruImprFactures strImprFacturesArg)
        {
            string szDatesExigibilite = "";
            string szQryWhAutre = "";
            string sz = "";
            System.Nullable<DateTime> vDateFin;
            System.Nullable<DateTime> vDateDebut;
            // The date filter defaults to the invoice date. Only two cases change it: the
            // single-invoice case, which drops dates, and the due-date direct-debit treatment.
            EnumQryWhDateFac enumQryWhDateFac = EnumQryWhDateFac.ciFacDate;
            // Set by the two direct-debit treatments. Their shared filter is added once after the
            // switch instead of in each case.
            bool bSurDateDexigibilite = false;
            szDatesExigibilite = "";
            szQryWhAutre = "";
            sz = "";
            // Both bounds are read from the header filter in every case. Whether each one is null
            // is tested only where the date filter is built.
            vDateDebut = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            vDateFin = strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;

            if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlNoEnregFacImprFrm) > 0)
            {
                // A single requested invoice is selected without any date range, even if the
                // filter holds one.
                enumQryWhDateFac = EnumQryWhDateFac.ciNoDate;
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre = szQryWhAutre + "Fac01.facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.vlNoEnregFacImprFrm, false);
            }
            else
            {
                // Each code filter applies only when its value is non-empty after szNullVide. An
                // empty entity, dossier or group code leaves that level unrestricted.
                if (Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                    // Dos02 is the dossier of the billing group, that is the entity, while Dos01
                    // is the invoiced dossier. The two codes filter different joins.
                    szQryWhAutre = szQryWhAutre + "Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
                }
                if (Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier)) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                    szQryWhAutre = szQryWhAutre + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                }
                if (Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation)) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                    szQryWhAutre = szQryWhAutre + "Grp01.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                }
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                // Invoices flagged as opening-balance carry-over (facRepriseAN) are never selected
                // in batch mode.
                szQryWhAutre += "IsNull(Fac01.facRepriseAN, 0) = 0";
            }

            // Each treatment adds its own conditions after the entity, dossier and group filters,
            // or after the single-invoice condition.
            switch (strImprFacturesArg.iTypeTraitement)
            {
                // Both electronic-invoice treatments share one filter, which adds nothing for a
                // single invoice.
                case EnumTypeTraitementImprFactures.ConcatenerPDFFacturesElectro:
                    {
                        RensQryWhereFactureElectro(ref strImprFacturesArg, ref szQryWhAutre);
                        break;
                    }

                case EnumTypeTraitementImprFactures.GenererPDFFacturesElectro:
                    {
                        RensQryWhereFactureElectro(ref strImprFacturesArg, ref szQryWhAutre);
                        break;
                    }

                case EnumTypeTraitementImprFactures.ImprimerFactures:
                    {
                        // Draft-only printing. Each option below adds a further condition, so
                        // asking for drafts and down-payments together keeps only draft
                        // down-payments.
                        if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyFacturesProjetForImprFacFrm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            // A draft is an invoice in state P, or one with no state that is not
                            // locked.
                            szQryWhAutre += "(Fac01.facEtat = 'P' Or ";
                            szQryWhAutre += "(IsNull(Fac01.facEtat, '') = '' And IsNull(Fac01.facVerrouillee, 0) = 0)) ";
                        }
                        if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyFacturesAcompteForImprFacFrm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facAcompte, 0) = ";
                            szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        }
                        if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyFacturesAvoirForImprFacFrm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facAvoir, 0) = ";
                            szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        }
                        // The H state (direct debit outside an invoice) is either the only state
                        // printed or always excluded. The two are never mixed in a single run.
                        if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "Fac01.facEtat = 'H' ";
                        }
                        else
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facEtat, '') <> ";
                            szQryWhAutre = szQryWhAutre + ClassesDAO.Library.szRenvChaineSQL("H", false) + Space(1);
                        }
                        if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyNonEnvoyeesParMailForImprFacFrm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            // Skips invoices that already have a row in FactureMail, that is
                            // invoices already sent by mail.
                            szQryWhAutre += "Fac01.facNoEnreg Not In (Select fmaNoEnregFac From FactureMail) ";
                        }
                        // An explicit payment-mode code is required here. Because the column is
                        // wrapped in IsNull(..., ''), invoices with no payment mode compare as an
                        // empty string and never match a non-empty code.
                        if (Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.vszCodeModeReglementImprFrm)) > 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facModeReglement, '') = ";
                            szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.vszCodeModeReglementImprFrm, false);
                        }

                        break;
                    }

                case EnumTypeTraitementImprFactures.ComptabiliserFactures:
                    {
                        // Posting in batch only takes final invoices (state I) that are not
                        // down-payments. A single requested invoice is posted whatever its state.
                        if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlNoEnregFacImprFrm) == 0)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "Fac01.facEtat = ";
                            szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("I", false);
                            szQryWhAutre += Microsoft.VisualBasic.Strings.Space(1);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facAcompte, 0) = ";
                            szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                            szQryWhAutre += Microsoft.VisualBasic.Strings.Space(1);
                        }
                        break;
                    }

                // Transfer takes locked invoices in state I, H or C that are not down-payments.
                // The MP100 option below narrows the selection further.
                case EnumTypeTraitementImprFactures.GenererFacturesTransfert:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "Fac01.facEtat In (";
                        szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("I", false);
                        szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("H", false);
                        szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("C", false);
                        szQryWhAutre += ")" + Space(1);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "IsNull(Fac01.facVerrouillee, 0) = 1";

                        // Optionally keeps only invoices not yet flagged as sent to the payment
                        // transfer (facMoyPai100).
                        if (strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.bFacturesNonEnvoyeesVersMP100Frm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "IsNull(Fac01.facMoyPai100, 0)  = 0";
                        }

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "IsNull(Fac01.facAcompte, 0) = ";
                        szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        szQryWhAutre += Microsoft.VisualBasic.Strings.Space(1);
                        break;
                    }

                // Direct-debit runs add their common filter after the switch. The due-date variant
                // also switches the date filter from the invoice date to due dates.
                case EnumTypeTraitementImprFactures.GenererPDFFacturePrelevement:
                    {
                        bSurDateDexigibilite = true;
                        break;
                    }

                case EnumTypeTraitementImprFactures.GenererPDFFacturePrelevementEcheance:
                    {
                        bSurDateDexigibilite = true;
                        enumQryWhDateFac = EnumQryWhDateFac.ciFacDateEcheance;
                        break;
                    }

                case EnumTypeTraitementImprFactures.DenumeroterFactures:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "Fac01.facVerrouillee = 1";
                        RenvQryWhereDenumeroterFacture(ref szQryWhAutre);
                        break;
                    }

                // Locking takes invoices that are not yet locked (0 or NULL) and are in the state
                // set of RenvQryWhereVerrouDeverrouFact. The direct-debit PDF variant of locking
                // uses the same filter.
                case EnumTypeTraitementImprFactures.VerrouillerFactures:
                case EnumTypeTraitementImprFactures.GenererPDFVerrouillerFacturePrelevement:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "(Fac01.facVerrouillee = 0 Or Fac01.facVerrouillee Is Null)";
                        RenvQryWhereVerrouDeverrouFact(ref szQryWhAutre);
                        break;
                    }

                // Unlocking takes locked invoices in the same state set as locking, so the two
                // treatments differ only in the lock condition.
                case EnumTypeTraitementImprFactures.DeverrouillerFactures:
                case EnumTypeTraitementImprFactures.GenererPDFDeverrouillerFacturePrelevement:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "Fac01.facVerrouillee = 1";
                        RenvQryWhereVerrouDeverrouFact(ref szQryWhAutre);
                        break;
                    }

                case EnumTypeTraitementImprFactures.GenererPDFRegenererFactures:
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                        szQryWhAutre += "IsNull(Fac01.facVerrouillee, 0) = 1 ";

                        // When a single invoice is regenerated by record number, only the lock
                        // condition applies, whatever its state or mail history.
                        if (!bEnvoiOneFactureParMail(ref strImprFacturesArg))
                        {
                            if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyNonEnvoyeesParMailForImprFacFrm)
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                                szQryWhAutre += "Fac01.facNoEnreg Not In (Select fmaNoEnregFac From FactureMail) ";
                            }
                            if (strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm)
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                                szQryWhAutre += "Fac01.facEtat = ";
                                szQryWhAutre = szQryWhAutre + ClassesDAO.Library.szRenvChaineSQL("H", false) + Space(1);
                            }
                            else
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                                szQryWhAutre += "Fac01.facEtat In (";
                                szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("I", false);
                                szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("C", false);
                                szQryWhAutre = szQryWhAutre + ")" + Space(1);
                            }
                        }

                        break;
                    }

                // Treatments without a case here, such as AlimenterDonneesCalculeesFactures and
                // GenererFichiersJSONFactures, keep only the common filters built before the
                // switch and the date range below.
                default:
                    {
                        break;
                    }
            }

            // Direct-debit PDFs only take locked, non-down-payment invoices in state I, H or C,
            // with payment mode P, that are not flagged as not to be debited. Optionally those
            // already settled (facDateReglement set) are left out too.
            if (bSurDateDexigibilite)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre += "Fac01.facEtat In (";
                szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("I", false);
                szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("H", false);
                szQryWhAutre += ClassesDAO.Library.szRenvChaineSQL("C", false);
                szQryWhAutre += ")" + Space(1);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre += "IsNull(Fac01.facVerrouillee, 0) = ";
                szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre += "IsNull(Fac01.facAcompte, 0) = ";
                szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre += "IsNull(Fac01.facFactureNonPrelevee, 0) = ";
                szQryWhAutre += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                szQryWhAutre += "Fac01.facModeReglement = 'P' ";
                if (strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.bOnlyFacturesNonEnvoyeesPrlvtFrm)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                    szQryWhAutre += "Fac01.facDateReglement Is Null";
                }
            }

            // The date range applies only when both bounds are set. A range that is open on one
            // side adds no date filter at all.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFin) && !ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebut))
            {
                switch (enumQryWhDateFac)
                {
                    // A single requested invoice sets ciNoDate above, so its date range is ignored
                    // even when both bounds are set.
                    case EnumQryWhDateFac.ciNoDate:
                        {
                            break;
                        }

                    case EnumQryWhDateFac.ciFacDate:
                        {
                            // Both bounds are inclusive, so an invoice dated on the start date or
                            // on the end date is selected.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre = szQryWhAutre + "Fac01.facDate >= " + ClassesDAO.Library.szRenvDateSQL(vDateDebut, true, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre = szQryWhAutre + "Fac01.facDate <= " + ClassesDAO.Library.szRenvDateSQL(vDateFin, true, false);
                            break;
                        }

                    // In the due-date mode an invoice matches when its own due date falls in the
                    // range, or when it has at least one unpaid instalment in FactureEcheancier
                    // whose due date falls in the range. Both bounds are inclusive.
                    case EnumQryWhDateFac.ciFacDateEcheance:
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szDatesExigibilite);
                            szDatesExigibilite = szDatesExigibilite + "Fac01.facDateEcheance >= " + ClassesDAO.Library.szRenvDateSQL(vDateDebut, true, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szDatesExigibilite);
                            szDatesExigibilite = szDatesExigibilite + "Fac01.facDateEcheance <= " + ClassesDAO.Library.szRenvDateSQL(vDateFin, true, false);
                            // The EXISTS subquery has its own alias, Fae03, and is tied to the
                            // outer row by Fac01.facNoEnreg, so it looks only at that invoice's
                            // instalments.
                            sz = "Exists (Select * From FactureEcheancier As Fae03 Where ";
                            sz += "Fae03.faeNoEnregFac = Fac01.facNoEnreg";
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref sz);
                            sz += "Fae03.faeDateReglement Is Null";
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref sz);
                            sz = sz + "Fae03.faeDateEcheance >= " + ClassesDAO.Library.szRenvDateSQL(vDateDebut, true, false);
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref sz);
                            sz = sz + "Fae03.faeDateEcheance <= " + ClassesDAO.Library.szRenvDateSQL(vDateFin, true, false);
                            sz += ")";

                            // The result has the form ((due-date range) Or (Exists ...)). The
                            // extra outer pair of parentheses keeps the Or from binding to
                            // conditions added earlier.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhAutre);
                            szQryWhAutre += "(";
                            szQryWhAutre = szQryWhAutre + "(" + szDatesExigibilite + ")";
                            szQryWhAutre = szQryWhAutre + Space(1) + "Or" + Space(1);
                            szQryWhAutre = szQryWhAutre + "(" + sz + ")";
                            szQryWhAutre += ")";
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }

            string functionReturnValue = "";
            // An empty filter returns "" instead of a bare "Where", so the caller can append the
            // result unchanged.
            if (Len(szQryWhAutre) > 0)
            {
                functionReturnValue = Space(1) + "Where" + Space(1) + szQryWhAutre;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// True for the PDF treatments whose invoice query is joined to TempImportMP100 (Tim01).
        /// Only those rows carry Tim01 columns, so Tim data must not be read for other treatments.
        /// </summary>
        public bool bExisteTimInRcdFacADO(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactures || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactModelisees || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactureOneOnlyModelisees || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactureOnly)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// True for the two direct-debit PDF treatments, the same pair that sets
        /// bSurDateDexigibilite in szRenvQryWhereImprFactures.
        /// </summary>
        public bool bTraitementPrelevementFactures(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFacturePrelevement || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFacturePrelevementEcheance)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// True only when the treatment is posting invoices to the accounts.
        /// </summary>
        public bool bTraitementTraitementComptabiliserFactures(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.ComptabiliserFactures)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// True for the treatments that always rewrite the calculated tables: feeding them
        /// directly, the two modelled PDF treatments, and JSON generation.
        /// bNeedUpdateForDatasCalculatedOnFacture returns true for these without any further test.
        /// </summary>
        public bool bTraitementDonneesCalculeesFactures(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.AlimenterDonneesCalculeesFactures || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactureOneOnlyModelisees || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactModelisees || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererFichiersJSONFactures)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Either the group setting or the first mission's setting is enough to print without FOAC
        /// line detail. strFirstMia must already hold the invoice's first mission, which
        /// imprimerUneFacture loads.
        /// </summary>
        public bool bFactureImprSansDetailLigneFOAC(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansDetailLignesFOAC) || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFirstMia.viMiaImprFactureSansDetailLignesFOAC))
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Only these two treatments write PS files. Every PS step in this class, from the template
        /// writes to the closing of the file, is guarded by this test.
        /// </summary>
        public bool bTraitementImprimerFacturesOnFilePS(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactures || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactureOnly)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// True for the treatments that use the modelled output instead of PS templates. These
        /// treatments add the JSON steps in imprimerUneFacture and
        /// ImprimerAcomptesDeduitsLignesFactures.
        /// </summary>
        public bool bTraitementImprimerFacturesWithModelisation(ref StruImprFactures strImprFacturesArg)
        {
            bool b;

            if (strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactModelisees || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererFichiersJSONFactures || strImprFacturesArg.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactureOneOnlyModelisees)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Builds the join to TempImportMP100 and its WHERE clause. With no invoice number, the
        /// selection is the set of invoices staged in that table for this user and application.
        /// With an invoice number, there is no join and that invoice alone is selected. The WHERE
        /// clause starts with " Where ".
        /// </summary>
        public void RechQryForTimAndFacImpr(ref StruArg strArgArg, ref string szQryWhTimArg, ref string szQryTimArg, string szAliasFactureArg, System.Nullable<int> vlNoEnregFacArg)
        {
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacArg) == 0)
            {
                szQryTimArg = "Inner Join TempImportMP100 As Tim01";
                szQryTimArg = szQryTimArg + " On (Tim01.timNoEnregFac = ";
                szQryTimArg = szQryTimArg + szAliasFactureArg + ".facNoEnreg) ";

                // This form starts with " Where ". A caller that adds more conditions must join
                // them with And, as OpenRecordSetFacImprAndCompta does for a single invoice.
                szQryWhTimArg = Space(1) + "Where" + Space(1);
                szQryWhTimArg = szQryWhTimArg + "Tim01.timNoPoste = ";
                // The staging rows are filtered on timNoPoste, matched against the user id, and on
                // the application code. Rows staged by another user or another application are not
                // selected.
                szQryWhTimArg = szQryWhTimArg + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                szQryWhTimArg = szQryWhTimArg + Space(1) + "And" + Space(1);
                szQryWhTimArg = szQryWhTimArg + "Tim01.timCodeApplication = ";
                szQryWhTimArg = szQryWhTimArg + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeAppliCptaImprFact, false);
            }
            else
            {
                szQryTimArg = "";
                // szAliasFactureArg is pasted into both the join and the WHERE text. It must match
                // the alias of the invoice table in the caller's FROM clause, as "Fac01" does.
                szQryWhTimArg = Space(1) + "Where" + Space(1) + szAliasFactureArg + ".facNoEnreg = ";
                szQryWhTimArg = szQryWhTimArg + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
            }
        }

        public void OpenRecordSetFacImprAndCompta(ref StruImprFactures strImprFacturesArg)
        {
            // Overload that passes EnumEndPrgException.No to the error handler and drops the
            // result.
            OpenRecordSetFacImprAndCompta(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Opens rcdFacADO with every invoice to process, joined to its dossier, group and label
        /// data. The PDF treatments select through TempImportMP100 and ignore the filter clause.
        /// The others use szRenvQryWhereImprFactures. Returns false when the recordset cannot be
        /// opened.
        /// </summary>
        public bool OpenRecordSetFacImprAndCompta(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string sz = "";

            try
            {
                // szQryWhere3 receives the staging WHERE clause and szQryWhere2 the staging join,
                // following the parameter order of RechQryForTimAndFacImpr. szQryWhere1 later
                // receives the filter clause.
                string szQryWhere3;
                string szQryWhere2;
                string szQryWhere1;
                szQryWhere3 = "";
                szQryWhere2 = "";

                // A null record number is passed on purpose, so the Tim join form is always built.
                // It is appended only for the PDF treatments below.
                RechQryForTimAndFacImpr(ref strImprFacturesArg.strArg, ref szQryWhere3, ref szQryWhere2, "Fac01", default(System.Nullable<int>));

                // Every table is selected with .*, so each row holds all the columns that the
                // RensStruTable loaders read in LoadDatasImprimerCalculerFactures.
                sz = "Select Fac01.*, Dos01.*, Dol01.*, Dop01.*, Doq01.*, ";
                sz += "Dod01.*, Grp01.*, Gra01.*, Grl01.*, Fab01.*, Pay01.* ";
                if (bExisteTimInRcdFacADO(ref strImprFacturesArg))
                {
                    // Tim01 columns are selected only when the join is added below. Selecting them
                    // otherwise would make the statement fail.
                    sz = sz + "," + Space(1) + "Tim01.* ";
                }

                sz += "From Factures As Fac01 ";
                // Left joins keep an invoice even when its dossier, label, group or country row is
                // missing. The loaders then see null columns for that table.
                sz += "Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";
                sz += "Left Join DossierLibelle As Dol01 On (Dol01.dolNoEnregDos = Fac01.facNoEnregDos) ";
                sz += "Left Join DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Fac01.facNoEnregDos) ";
                sz += "Left Join DossierAutre As Dod01 On (Dod01.dodNoEnregDos = Fac01.facNoEnregDos) ";
                sz += "Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Fac01.facNoEnregDos) ";
                // Groupes is joined from the invoice's group, and GroupeAutre and GroupeLibelle
                // are joined from that group row.
                sz += "Left Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
                sz += "Left Join GroupeAutre As Gra01 On (Grp01.grpNoEnreg = Gra01.graNoEnregGrp) ";
                sz += "Left Join GroupeLibelle As Grl01 On (Grl01.grlNoEnregGrp = Grp01.grpNoEnreg) ";
                sz += "Left Join FactureLibelle As Fab01 On (Fab01.fabNoEnregFac = Fac01.facNoEnreg) ";
                // The country label comes from the country code of DossierAutre, matched against
                // the ISO 3166-1 alpha-2 column.
                sz += "Left Join Pays As Pay01 On (Dod01.dodCodePays = Pay01.payCodePaysISO_3166_1_Alpha_2) ";
                // Dos02 is selected by no column. It exists only for the entity-code filter built
                // in szRenvQryWhereImprFactures.
                sz += "Left Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";
                // The filter clause is built for every treatment, including the PDF treatments
                // that replace it with the staging clause below.
                szQryWhere1 = szRenvQryWhereImprFactures(ref strImprFacturesArg);
                switch (strImprFacturesArg.iTypeTraitement)
                {
                    // The filter-based treatments each append the same clause. A treatment missing
                    // from this switch appends no WHERE clause.
                    case EnumTypeTraitementImprFactures.ConcatenerPDFFacturesElectro:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFFacturesElectro:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.ImprimerFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.ComptabiliserFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererFacturesTransfert:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFFacturePrelevement:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFFacturePrelevementEcheance:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.VerrouillerFactures:
                    case EnumTypeTraitementImprFactures.GenererPDFVerrouillerFacturePrelevement:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.DeverrouillerFactures:
                    case EnumTypeTraitementImprFactures.GenererPDFDeverrouillerFacturePrelevement:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.AlimenterDonneesCalculeesFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.DenumeroterFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFRegenererFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererFichiersJSONFactures:
                        {
                            sz += szQryWhere1;
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFFactures:
                    case EnumTypeTraitementImprFactures.GenererPDFFactModelisees:
                        {
                            // The staging join goes after all the left joins, so Tim01 can be used
                            // both in the select list and in the WHERE clause that follows.
                            sz += szQryWhere2;
                            szQryWhere1 = szQryWhere3;
                            sz += szQryWhere1;
                            // Batch PDF generation is ordered by document number, then by dossier
                            // name, so the merged PDF follows the numbering.
                            sz += " Order By Fac01.facNumeroPiece, Dos01.dosNomDossier";
                            break;
                        }

                    case EnumTypeTraitementImprFactures.GenererPDFFactureOnly:
                    case EnumTypeTraitementImprFactures.GenererPDFFactureOneOnlyModelisees:
                        {
                            sz += szQryWhere2;
                            szQryWhere1 = szQryWhere3;
                            // szQryWhere3 already starts with " Where ...", so the single invoice
                            // is only ANDed to the staging conditions. The invoice therefore also
                            // has to be staged in TempImportMP100 for this user.
                            szQryWhere1 = szQryWhere1 + Space(1) + "And" + Space(1);
                            szQryWhere1 += "Tim01.timNoEnregFac = ";
                            szQryWhere1 += ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.vlNoEnregFacImprFrm, false);
                            sz += szQryWhere1;
                            break;
                        }
                }
                // On a failed open this method only returns false; rcdFacADO stays in whatever
                // state OpenRecordSetADODB left it.
                if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFacADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenRecordSetFacImprAndCompta", sz, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        public void OpenRecordSetLfaImprAndCompta(ref StruImprFactures strImprFacturesArg)
        {
            OpenRecordSetLfaImprAndCompta(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Opens rcdLfaADO with the lines of the current invoice joined to their mission, code and
        /// vintage. The inner joins drop any line whose mission, code or vintage is missing.
        /// IsRcdLfaADOOpened is set only on success.
        /// </summary>
        public bool OpenRecordSetLfaImprAndCompta(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string sz = "";

            try
            {
                // Select * over all the joined tables, so each line row also carries the mission,
                // code, vintage, comment and category columns that the line printers read.
                sz = "Select * From LignesFactures ";
                sz += " Inner Join Missions On (Missions.misNoEnreg = LignesFactures.lfaNoEnregMis) ";
                sz += " Left Join MissionAutre On (Missions.misNoEnreg = MissionAutre.miaNoEnregMis) ";
                sz += " Inner Join MissionCode On (MissionCode.micNoEnreg = Missions.misNoEnregMic) ";
                sz += " Inner Join MissionMillesime On (MissionMillesime.mimNoEnreg = Missions.misNoEnregMim) ";
                sz += " Left Join CommentaireFacture On (CommentaireFacture.cofNoEnreg = LignesFactures.lfaNoEnregCof) ";
                sz += " Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = LignesFactures.lfaNoEnregCaf) ";
                // The lines belong to the invoice in strFac. RensStruTableFactures must therefore
                // load the current invoice before this runs, as LoadDatasImprimerCalculerFactures
                // does.
                sz = sz + Space(1) + "Where" + Space(1) + "lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);

                if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdLfaADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                strImprFacturesArg.IsRcdLfaADOOpened = true;
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenRecordSetLfaImprAndCompta", sz, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        public void OpenRecordSetFaeImprAndCompta(ref StruImprFactures strImprFacturesArg)
        {
            OpenRecordSetFaeImprAndCompta(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Opens the instalments of the current invoice, counts them and sets vDateEcheanceFacture
        /// to the earliest instalment due date. Without instalments the invoice's own due date is
        /// used.
        /// </summary>
        public bool OpenRecordSetFaeImprAndCompta(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string sz = "";

            try
            {
                sz = "Select * From FactureEcheancier ";
                sz = sz + "Where faeNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFaeADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                // The count is reset before it is measured, so an invoice without instalments gets
                // 0 and not the previous invoice's count.
                strImprFacturesArg.lNbreEcheances = 0;
                if (strImprFacturesArg.rcdFaeADO.RecordCount > 0)
                {
                    // MoveLast comes before RecordCount is read, so the count is reliable for
                    // recordsets that only know it after a full fetch.
                    strImprFacturesArg.rcdFaeADO.MoveLast();
                    strImprFacturesArg.lNbreEcheances = strImprFacturesArg.rcdFaeADO.RecordCount;
                    // Sorting by due date and then moving to the first row makes the date read
                    // just below the earliest due date.
                    strImprFacturesArg.rcdFaeADO.Sort = "faeDateEcheance";
                    strImprFacturesArg.rcdFaeADO.MoveFirst();

                    // Example: instalments due on days 30, 10 and 20 of the same month give day
                    // 10.
                    strImprFacturesArg.vDateEcheanceFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strImprFacturesArg.rcdFaeADO, "faeDateEcheance");
                }
                else
                {
                    // The fallback is set on every call, so vDateEcheanceFacture never keeps a
                    // date from the previous invoice.
                    strImprFacturesArg.vDateEcheanceFacture = strImprFacturesArg.strFac.vFacDateEcheance;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenRecordSetFaeImprAndCompta", sz, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Decides whether the current invoice falls inside the printed number range set on the
        /// billing group. The range applies only in batch mode, only when both bounds are non-zero,
        /// and only when no other print filter is active. Otherwise every invoice passes.
        /// </summary>
        private bool bFactureVersImpression(ref StruImprFactures strImprFacturesArg)
        {
            bool b;
            // lTmpNumeroFacture starts at 0, which is the number used whenever no number can be
            // read.
            int lTmpNumeroFacture = 0;
            int x;
            string szChLastDigits;

            try
            {
                b = true;
                // Any of these four print options turns the number range off entirely, whatever
                // the group sets.
                if (!strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm && !strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyNonEnvoyeesParMailForImprFacFrm && !strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bChoixModeReglementForImprFacFrm && !strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.bOnlyFacturesProjetForImprFacFrm)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlNoEnregFacImprFrm) == 0)
                    {
                        if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGraFac.vlGraImprNoFactureDebut) != 0)
                        {
                            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.vlGraImprNoFactureFin) != 0)
                            {
                                // For invoices dated after 2004-01-01 the number is taken from the
                                // last three characters of the document number. Example:
                                // "F2023-045" gives 45. If those characters are not numeric the
                                // number stays 0, so a range starting above 0 excludes the
                                // invoice.
                                if (ClassesDAO.CopyLibrary.iCompDate(strImprFacturesArg.strFac.vFacDate, DateSerial(2004, 1, 1)) > 0)
                                {
                                    x = Len(strImprFacturesArg.strFac.vszFacNumeroPiece);
                                    // Math.Max keeps the start at 1 for short numbers. Example:
                                    // "F5" has length 2, so Mid starts at 1 and returns "F5". That
                                    // is not numeric, so the number stays 0.
                                    szChLastDigits = Mid(strImprFacturesArg.strFac.vszFacNumeroPiece, Math.Max(x - 2, 1));
                                    if (IsNumeric(szChLastDigits))
                                    {
                                        lTmpNumeroFacture = System.Convert.ToInt32(szChLastDigits);
                                    }
                                }
                                else if (strImprFacturesArg.strFac.vszFacEtat == "I" || strImprFacturesArg.strFac.vszFacEtat == "C")
                                {
                                    lTmpNumeroFacture = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNumeroFacture);
                                }
                                else
                                {
                                    lTmpNumeroFacture = 0;
                                }
                                // Both bounds are inclusive. Example: with the range 10 to 20,
                                // numbers 10 and 20 print while 9 and 21 do not.
                                if (lTmpNumeroFacture > ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.vlGraImprNoFactureFin) || lTmpNumeroFacture < ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.vlGraImprNoFactureDebut))
                                {
                                    b = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the invoice is not printed, and EnumEndPrgException.Yes is passed to
                // the handler.
                b = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bFactureVersImpression", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return b;
        }

        /// <summary>
        /// Returns the grouping level for the totals. The group setting wins unless it is empty or
        /// "Sans total". In that case the dossier's own setting is used, and a dossier value of
        /// "Hérité du groupe" falls back to the group setting again.
        /// </summary>
        private string szRenvNiveauRegrpImprFacture(ref StruImprFactures strImprFacturesArg)
        {
            string szHeriteDuGroupe = "Hérité du groupe";
            string sz;

            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement) == "" || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement) == "Sans total")
            {
                sz = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDop.vszDopImprFactNiveauRegroupementTotal);
                // Example: a group level of "" and a dossier level of "Total par mission" give
                // "Total par mission". A group level of "Sans total" and a dossier level of
                // "Hérité du groupe" give "Sans total" back.
                if (sz == szHeriteDuGroupe)
                {
                    sz = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement);
                }
            }
            else
            {
                sz = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement);
            }
            return sz;
        }

        /// <summary>
        /// Flips the sign of an amount for credit notes (facAvoir set). Example: 150.0 becomes
        /// -150.0. Other invoices keep the amount as it is.
        /// </summary>
        public double lfInverserMontantsFactureAvoir(ref StruImprFactures strImprFacturesArg, double lfMtArg)
        {
            double lf;

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAvoir))
            {
                lf = lfMtArg * -1;
            }
            else
            {
                lf = lfMtArg;
            }
            return lf;
        }

        /// <summary>
        /// An invoice counts as a credit note when facAvoir is set, or when its total is negative.
        /// The caller picks whether that total is the freshly calculated excluding-tax amount or
        /// the stored including-tax total of FactureImpr.
        /// </summary>
        public bool bFactureEstUnAvoir(ref StruImprFactures strImprFacturesArg, EnumFactureEstUnAvoir enumFactureEstUnAvoirArg)
        {
            bool b = false;

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAvoir))
            {
                b = true;
            }
            else
            {
                // Reached only when facAvoir is not set. Any enum value other than the two handled
                // leaves b false.
                switch (enumFactureEstUnAvoirArg)
                {
                    case EnumFactureEstUnAvoir.FromStruDatasCalc:
                        {
                            if (strImprFacturesArg.strDatasCalcFacture.lfMontantHT < 0)
                            {
                                b = true;
                            }

                            break;
                        }

                    case EnumFactureEstUnAvoir.FromTableFactureImpr:
                        {
                            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFai.vlfFaiMontantTotalTTC) < 0)
                            {
                                b = true;
                            }

                            break;
                        }
                }
            }

            return b;
        }

        /// <summary>
        /// Picks the invoice title in this order: invoice label, first mission label, then the
        /// group title (for a credit note or an invoice), then the entity title. The first
        /// non-empty value wins, after trailing tabs are removed. Invoices in state H always get
        /// the direct-debit title, whatever was found before.
        /// </summary>
        private string szRenvTitreIntituleFacture(ref StruImprFactures strImprFacturesArg)
        {
            string sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFab.vszFabTitre));
            if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
            {
                sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFirstMil.vszMilTitreFacture));
            }
            if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
            {
                // The credit-note test uses the calculated amounts, so
                // CalculeMontantTauxTVAFacture must have run before this.
                if (bFactureEstUnAvoir(ref strImprFacturesArg, EnumFactureEstUnAvoir.FromStruDatasCalc))
                {
                    sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrlFac.vszGrlTitreAvoir));
                    if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
                    {
                        // The entity's own credit-note heading is the last fallback. When it is
                        // empty too, the title stays empty unless the state is H.
                        sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteIntituleAvoir));
                    }
                }
                else
                {
                    sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrlFac.vszGrlTitreFacture));
                    if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
                    {
                        sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteIntituleFacture));
                    }
                }
            }
            if (strImprFacturesArg.strFac.vszFacEtat == "H")
            {
                sz = "Prélèvement hors facture";
            }

            return sz;
        }

        /// <summary>
        /// Picks the invoice label from the invoice label, then the first mission's label, then the
        /// group's label, with trailing tabs removed. Unlike the title, there is no entity fallback
        /// and no special case for state H.
        /// </summary>
        private string szRenvTitreLibelleFacture(ref StruImprFactures strImprFacturesArg)
        {
            string sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFab.vszFabLibelle));
            if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
            {
                sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFirstMil.vszMilLibelleFacture));
            }
            if (ClassesDAO.CopyLibrary.szNullVide(sz) == "")
            {
                sz = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrlFac.vszGrlLibelleFacture));
            }
            return sz;
        }

        /// <summary>
        /// Returns the distinct vintage codes of the invoice lines joined by "-". Example: lines
        /// with 2022, 2022 and 2023 give "2022-2023". Lines are sorted by vintage code first, so
        /// equal codes are adjacent and appear once.
        /// </summary>
        private string szRenvMillesimesFacture(ref StruImprFactures strImprFacturesArg)
        {
            bool _rg_Sortie;
            string szMillesimeCourant;
            bool bPremierMillesime;
            string sz;

            try
            {
                // This sort stays on rcdLfaADO for every later reader of the lines of this
                // invoice.
                strImprFacturesArg.rcdLfaADO.Sort = "mimCodeMillesime";
                sz = "";
                szMillesimeCourant = "";
                // With no lines the result is "", and the mission structures keep whatever they
                // held before.
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    _rg_Sortie = false;
                    bPremierMillesime = true;
                    while (!_rg_Sortie)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            // The mission structures are refreshed from each line as a side
                            // effect, so after the loop they hold the data of the last line.
                            ClassesDAO.RensStructTables.RensStruTableMissionCode(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMic);
                            ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMim);
                            ClassesDAO.RensStructTables.RensStruTableMissions(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMis);
                            ClassesDAO.RensStructTables.RensStruTableMissionAutre(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMia);
                            if (bPremierMillesime)
                            {
                                szMillesimeCourant = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime);
                                sz = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime);
                                bPremierMillesime = false;
                            }
                            else if (szMillesimeCourant != ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime))
                            {
                                sz = sz + "-" + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime);
                                szMillesimeCourant = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime);
                            }
                            // The loop leaves the cursor at EOF, so any later reader of rcdLfaADO
                            // has to move to the first row itself.
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                        }
                        else
                        {
                            _rg_Sortie = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sz = "";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szRenvMillesimesFacture", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return sz;
        }

        /// <summary>
        /// Overload that passes EnumEndPrgException.No to the error handler and drops the result.
        /// </summary>
        public void RechAdresseDossierPourImpressionFacture(ref StruImprFactures strImprFacturesArg)
        {
            RechAdresseDossierPourImpressionFacture(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Builds the billing address, client activity, VAT number and share-capital label in
        /// strDatasCalcFacture. The dossier address is the default and the mission's address record
        /// replaces it when present.
        /// </summary>
        public bool RechAdresseDossierPourImpressionFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // The dossier address is written first, so it stands whenever the first mission
                // has no address record.
                strImprFacturesArg.strAdresseFacture.vszDosAdresse1 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse1);
                strImprFacturesArg.strAdresseFacture.vszDosAdresse2 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse2);
                strImprFacturesArg.strAdresseFacture.vszDosAdresse3 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse3);
                strImprFacturesArg.strAdresseFacture.vszDosCodePostal = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodePostal);
                strImprFacturesArg.strAdresseFacture.vszDosVilleAF = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosVille);
                // The country always comes from the dossier's country, even when the mission
                // address is used.
                strImprFacturesArg.strAdresseFacture.vszDosPaysAF = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strPay.vszPayLibellePaysUsuel);

                // imprimerUneFacture loads strAdr from the first mission's address number. A
                // number of 0 keeps the dossier address.
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strAdr.vlAdrNoEnreg) != 0d)
                {
                    strImprFacturesArg.strAdresseFacture.vszDosAdresse1 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdr.vszAdrNomVoie);
                    strImprFacturesArg.strAdresseFacture.vszDosAdresse2 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdr.vszAdrAdresse2);
                    strImprFacturesArg.strAdresseFacture.vszDosAdresse3 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdr.vszAdrAdresse3);
                    strImprFacturesArg.strAdresseFacture.vszDosCodePostal = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdr.vszAdrCodePostal);
                    strImprFacturesArg.strAdresseFacture.vszDosVilleAF = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdr.vszAdrVille);

                    // When all three street lines of the mission address are empty, the three
                    // dossier lines are used instead. Postcode and city fall back to the dossier
                    // one by one.
                    strImprFacturesArg.strAdresseFacture.bDataAdrDos = true;
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse1) != "")
                    {
                        strImprFacturesArg.strAdresseFacture.bDataAdrDos = false;
                    }
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse2) != "")
                    {
                        strImprFacturesArg.strAdresseFacture.bDataAdrDos = false;
                    }
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse3) != "")
                    {
                        strImprFacturesArg.strAdresseFacture.bDataAdrDos = false;
                    }
                    if (strImprFacturesArg.strAdresseFacture.bDataAdrDos)
                    {
                        strImprFacturesArg.strAdresseFacture.vszDosAdresse1 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse1);
                        strImprFacturesArg.strAdresseFacture.vszDosAdresse2 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse2);
                        strImprFacturesArg.strAdresseFacture.vszDosAdresse3 = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse3);
                    }

                    // Example: a mission address with a street and a city but no postcode keeps
                    // its street and city and takes the dossier's postcode.
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosCodePostal) == "")
                    {
                        strImprFacturesArg.strAdresseFacture.vszDosCodePostal = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodePostal);
                    }
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosVilleAF) == "")
                    {
                        strImprFacturesArg.strAdresseFacture.vszDosVilleAF = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosVille);
                    }
                }

                strImprFacturesArg.strDatasCalcFacture.szAdresse1 = strImprFacturesArg.strAdresseFacture.vszDosAdresse1;
                strImprFacturesArg.strDatasCalcFacture.szAdresse2 = strImprFacturesArg.strAdresseFacture.vszDosAdresse2;
                strImprFacturesArg.strDatasCalcFacture.szAdresse3 = strImprFacturesArg.strAdresseFacture.vszDosAdresse3;
                strImprFacturesArg.strDatasCalcFacture.szCodePostal = strImprFacturesArg.strAdresseFacture.vszDosCodePostal;
                strImprFacturesArg.strDatasCalcFacture.szVille = strImprFacturesArg.strAdresseFacture.vszDosVilleAF;
                strImprFacturesArg.strDatasCalcFacture.szPays = strImprFacturesArg.strAdresseFacture.vszDosPaysAF;

                // The client's activity is printed in the address only when the first mission asks
                // for it.
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFirstMia.viMiaInclureActiviteDansAdresse))
                {
                    strImprFacturesArg.strDatasCalcFacture.szActiviteClient = "";
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.szActiviteClient = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosActivite);
                }

                // The client VAT number is printed when either the invoice or the first mission
                // asks for it. Spaces at both ends are removed.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAvecNoTVAIntra))
                {
                    strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient = Trim(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNumeroTVAIntraCommunautaire));
                }
                else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFirstMia.viMiaAvecTVAIntra))
                {
                    strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient = Trim(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNumeroTVAIntraCommunautaire));
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient = "";
                }

                // bDolOK marks a label already chosen by "LIBRE", and bChoixSansDol marks an
                // explicit "SANS". Either one stops the label below from being built.
                bool bDolOK;
                bool bChoixSansDol;
                // "SANS" prints no capital label. "LIBRE" prints the group's free text, or else
                // the entity's free text. "FIXE" and any other value fall through to the label
                // built below.
                switch (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleSocCapitalEurosChoix))
                {
                    case "SANS":
                        {
                            strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = "";
                            bDolOK = false;
                            bChoixSansDol = true;
                            break;
                        }

                    case "LIBRE":
                        {
                            // An empty group free text falls back to the entity's free text. If
                            // that is empty too, the label is empty and still counts as chosen.
                            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleSocCapitalEurosLibelleLibre) != "")
                            {
                                strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleSocCapitalEurosLibelleLibre);
                            }
                            else
                            {
                                strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDodEntite.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre);
                            }

                            bDolOK = true;
                            bChoixSansDol = false;
                            break;
                        }

                    case "FIXE":
                        {
                            strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = "";
                            bDolOK = false;
                            bChoixSansDol = false;
                            break;
                        }

                    default:
                        {
                            strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = "";
                            bDolOK = false;
                            bChoixSansDol = false;
                            break;
                        }
                }
                // The label is built only when the entity has both a non-zero capital and a legal
                // form. Example: "SARL" with capital 7500.9 gives "SARL au capital de 7500 "
                // followed by the currency label with "s" added. The fractional part is cut off,
                // not rounded.
                if (!bChoixSansDol && !bDolOK && ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDosEntite.vlfDosCapitalEUR) != 0d && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosFormeJuridique) != "")
                {
                    strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression = strImprFacturesArg.strDosEntite.vszDosFormeJuridique + Space(1) + "au capital de" + Space(1) + System.Convert.ToString(System.Convert.ToInt32(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDosEntite.vlfDosCapitalEUR), 0, false))) + Space(1) + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s";
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechAdresseDossierPourImpressionFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        public bool bNeedUpdateForDatasCalculatedOnFacture(ref StruImprFactures strImprFacturesArg)
        {
            bool b = false;

            if (bTraitementDonneesCalculeesFactures(ref strImprFacturesArg))
            {
                b = true;
            }
            else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAlimenterTablesCalculeesNumerotation))
            {
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacDatasCalculeesRenseignees))
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacVerrouillee))
                        {
                            b = true;
                        }
                    }
                    else if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "I" || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "C")
                    {
                        b = true;
                    }
                }
                else if (bExisteTimInRcdFacADO(ref strImprFacturesArg))
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strTim.viTimFactureANumeroter))
                    {
                        b = true;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Deletes every calculated row of one invoice from the five tables. It stops at the first
        /// failed statement, so later tables can then keep old rows.
        /// </summary>
        public bool DeleteTablesCalculeesFacture(StruArg strArgArg, System.Nullable<int> vlNoEnregFacArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string sz = "";

            try
            {
                sz = "Delete From LigneFactureImpr";
                sz = sz + Space(1) + "Where" + Space(1) + "lfiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                // Each statement runs with EnumAffDialogException.No and EnumEndPrgException.No,
                // so a failure shows only as the false result.
                if (!ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No))
                {
                    return false;
                }

                sz = "Delete From FactureTVA";
                sz = sz + Space(1) + "Where" + Space(1) + "favNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                if (!ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No))
                {
                    return false;
                }

                sz = "Delete From FactureImpr";
                sz = sz + Space(1) + "Where" + Space(1) + "faiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                if (!ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No))
                {
                    return false;
                }

                sz = "Delete From FactureImprDevise";
                sz = sz + Space(1) + "Where" + Space(1) + "fidNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                if (!ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No))
                {
                    return false;
                }

                sz = "Delete From FactureLibelleImpr";
                sz = sz + Space(1) + "Where" + Space(1) + "fliNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
                if (!ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "PrepareRecordSetDatasCalculated", sz, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Clears the calculated rows of the invoice and opens the five calculated tables, now
        /// empty for this invoice, so RenseignerDatasCalculated can add new rows. Nothing happens
        /// when no update is needed.
        /// </summary>
        private bool PrepareRecordSetDatasCalculated(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string sz = "";

            try
            {
                // RenseignerDatasCalculated runs the same test to decide whether to write and
                // close these recordsets. The treatment, group, invoice and staging data it reads
                // must therefore not change between the two calls.
                if (bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                {
                    if (!DeleteTablesCalculeesFacture(strImprFacturesArg.strArg, strImprFacturesArg.strFac.vlFacNoEnreg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }

                    // Each select runs right after the deletes, so each recordset opens empty and
                    // serves only to add the new rows.
                    sz = "Select * From LigneFactureImpr ";
                    sz = sz + Space(1) + "Where" + Space(1) + "lfiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdLfiADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }

                    sz = "Select * From FactureTVA ";
                    sz = sz + Space(1) + "Where" + Space(1) + "favNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFavADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }

                    sz = "Select * From FactureImpr ";
                    sz = sz + Space(1) + "Where" + Space(1) + "faiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFaiADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }

                    sz = "Select * From FactureImprDevise ";
                    sz = sz + Space(1) + "Where" + Space(1) + "fidNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFidADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }

                    sz = "Select * From FactureLibelleImpr ";
                    sz = sz + Space(1) + "Where" + Space(1) + "fliNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.rcdFliADO, sz, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                }

                // When no update is needed, nothing is deleted or opened and the method returns
                // true.
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "PrepareRecordSetDatasCalculated", sz, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Writes the calculated totals, texts and addresses to FactureImpr, FactureImprDevise
        /// (only for a foreign currency) and FactureLibelleImpr, closes the five recordsets and
        /// flags the invoice as calculated. It has to run after imprimerTotalFactureSql, which
        /// fills the totals it copies.
        /// </summary>
        private bool RenseignerDatasCalculated(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                if (bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                {
                    strImprFacturesArg.strFai.vlFaiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                    strImprFacturesArg.strFai.vszFaiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                    // The totals are copied from strDatasCalcFacture as the calculation and total
                    // steps of imprimerUneFacture left them.
                    strImprFacturesArg.strFai.vlfFaiMontantTotalHT = strImprFacturesArg.strDatasCalcFacture.lfMontantHT;
                    strImprFacturesArg.strFai.vlfFaiMontantTotalTVA = strImprFacturesArg.strDatasCalcFacture.lfMontantTVA;
                    strImprFacturesArg.strFai.vlfFaiMontantTotalTTC = strImprFacturesArg.strDatasCalcFacture.lfMontantTTC;
                    strImprFacturesArg.strFai.vlfFaiMontantDu = strImprFacturesArg.strDatasCalcFacture.lfMontantDu;
                    strImprFacturesArg.strFai.vlfFaiMontantTVAAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte;
                    strImprFacturesArg.strFai.vlfFaiMontantTTCAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte;
                    strImprFacturesArg.strFai.vlfFaiMontantHTAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte;
                    // Each text is cut to its column width before it is stored. The 50-, 100-,
                    // 200-, 300- and 500-character limits have to stay in line with the table
                    // definitions.
                    strImprFacturesArg.strFai.vszFaiConditionReglement = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szConditionReglement), 200);
                    strImprFacturesArg.strFai.vszFaiMillesime = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCodeMillesime), 100);
                    strImprFacturesArg.strFai.vszFaiNomBanqueDossier = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNomBanqueDossier), 100);
                    strImprFacturesArg.strFai.vszFaiAdresseBanqueDossier = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresseBanqueDossier), 100);
                    strImprFacturesArg.strFai.vszFaiIBANFormate = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szIBANFormate), 100);
                    strImprFacturesArg.strFai.vszFaiRIBFormate = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRIBFormate), 100);
                    strImprFacturesArg.strFai.vszFaiAdresse1 = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse1), 50);
                    strImprFacturesArg.strFai.vszFaiAdresse2 = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse2), 50);
                    strImprFacturesArg.strFai.vszFaiAdresse3 = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse3), 50);
                    strImprFacturesArg.strFai.vszFaiCodePostal = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCodePostal), 50);
                    strImprFacturesArg.strFai.vszFaiVille = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szVille), 50);
                    strImprFacturesArg.strFai.vszFaiLibellePays = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szPays), 100);
                    strImprFacturesArg.strFai.vszFaiRaisonSocialeDossier = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeDossier), 100);
                    strImprFacturesArg.strFai.vszFaiActiviteClient = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szActiviteClient), 100);
                    strImprFacturesArg.strFai.vszFaiNoTVAIntraClient = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient), 20);
                    strImprFacturesArg.strFai.vszFaiModeTVA = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szModeTVACourt), 200);
                    strImprFacturesArg.strFai.vszFaiLibelleSocieteCapitalEuros = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression), 100);
                    strImprFacturesArg.strFai.vszFaiEcheancier12Mois = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois), 300);
                    strImprFacturesArg.strFai.vszFaiTotalTTCLettre = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettre), 200);
                    strImprFacturesArg.strFai.vszFaiMontantDuLettre = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szMontantDuLettre), 200);
                    // The mandate reference and the signature date are copied without the length
                    // cut that the other texts get.
                    strImprFacturesArg.strFai.vszFaiRUMMandatSepa = strImprFacturesArg.strDatasCalcFacture.szRUMMandatSepa;
                    strImprFacturesArg.strFai.vFaiDateSignatureMandatSepa = strImprFacturesArg.strDatasCalcFacture.vDateSignatureMandatSepa;

                    // Each table is written in three steps: AddNew, a fill call that copies the
                    // structure into the new row, then Update. The text limits above are applied
                    // before the fill.
                    strImprFacturesArg.rcdFaiADO.AddNew();
                    ClassesDAO.RensEnregTables01.RensEnregTableFactureImpr(ref strImprFacturesArg.rcdFaiADO, ref strImprFacturesArg.strFai);
                    strImprFacturesArg.rcdFaiADO.Update();

                    // The currency row is written only when bDeviseEtrangere is set. Any other
                    // invoice has no FactureImprDevise row after the deletes.
                    if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                    {
                        strImprFacturesArg.strFid.vlFidNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                        strImprFacturesArg.strFid.vszFidRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                        strImprFacturesArg.strFid.vlfFidMontantTotalHT = strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantTotalTVA = strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantTotalTTC = strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantDu = strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantTVAAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompteEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantTTCAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompteEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vlfFidMontantHTAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere;
                        strImprFacturesArg.strFid.vszFidTotalTTCLettre = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreEnDeviseEtrangere), 200);
                        strImprFacturesArg.strFid.vszFidMontantDuLettre = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szMontantDuLettreEnDeviseEtrangere), 200);

                        strImprFacturesArg.rcdFidADO.AddNew();
                        ClassesDAO.RensEnregTables01.RensEnregTableFactureImprDevise(ref strImprFacturesArg.rcdFidADO, ref strImprFacturesArg.strFid);
                        strImprFacturesArg.rcdFidADO.Update();
                    }

                    // FactureLibelleImpr receives the five printed texts, each cut to 500
                    // characters.
                    strImprFacturesArg.strFli.vlFliNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                    strImprFacturesArg.strFli.vszFliRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                    strImprFacturesArg.strFli.vszFliTitre = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szTitreFacture), 500);
                    strImprFacturesArg.strFli.vszFliLibelle = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szLibelleFacture), 500);
                    strImprFacturesArg.strFli.vszFliCommentaire = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCommentaireFacture), 500);
                    strImprFacturesArg.strFli.vszFliPiedFacture = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szPiedFactureFacture), 500);
                    strImprFacturesArg.strFli.vszFliInformationsGeneralesFacture = Microsoft.VisualBasic.Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szInformationsGeneralesFactureFacture), 500);

                    strImprFacturesArg.rcdFliADO.AddNew();
                    ClassesDAO.RensEnregTables01.RensEnregTableFactureLibelleImpr(ref strImprFacturesArg.rcdFliADO, ref strImprFacturesArg.strFli);
                    strImprFacturesArg.rcdFliADO.Update();

                    // These recordsets were opened only when an update was needed, so they are
                    // closed only in this branch.
                    strImprFacturesArg.rcdLfiADO.Close();
                    strImprFacturesArg.rcdFavADO.Close();
                    strImprFacturesArg.rcdFaiADO.Close();
                    strImprFacturesArg.rcdFidADO.Close();
                    strImprFacturesArg.rcdFliADO.Close();
                    // The flag update comes last, after the rows are stored and the recordsets are
                    // closed. Once facDatasCalculeesRenseignees is set,
                    // bNeedUpdateForDatasCalculatedOnFacture picks the invoice again only through
                    // the staging flag or an always-rewriting treatment.
                    string sz = "Update Factures Set facDatasCalculeesRenseignees = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                    sz += Space(1) + "facDatasCalculeesFactureTVA = ";
                    sz += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    sz += Space(1) + "Where" + Space(1) + "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                    // The result of this update is the result of the whole method.
                    return ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz, strImprFacturesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RenseignerDatasCalculated", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Builds the dossier name that is printed on the invoice and stored in FactureImpr.
        /// </summary>
        private string szRenvRaisonSocialeDossierWithStruImprFactures(ref StruImprFactures strImprFacturesArg)
        {
            string sz;

            // A natural person gets a civility prefix ("civility name") only when the setting is
            // on and both the civility and the company name are filled. Otherwise the name is
            // built from company name, dossier name and code. The result is trimmed and cut to 100
            // characters.
            if (strImprFacturesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strDoq.viDoqEstPersonnePhysiqueDossier) && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDoq.vszDoqCiviliteRoleDossier) != "" && ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale) != "")
            {
                sz = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDoq.vszDoqCiviliteRoleDossier) + Space(1) + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale);
            }
            else
            {
                sz = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier));
            }

            // Trim runs before Left, so the 100 characters are counted after the spaces at both
            // ends are removed.
            return Microsoft.VisualBasic.Strings.Left(Trim(sz), 100);
        }

        /// <summary>
        /// Prints deducted down-payments, then the invoice lines, grouped by the calculated level.
        /// An empty level and both "Sans total" spellings print line by line. The modelled output
        /// then has its JSON line array closed.
        /// </summary>
        private bool ImprimerAcomptesDeduitsLignesFactures(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Deducted down-payments are printed before the lines whatever the grouping level, and
            // a failure there stops the invoice.
            if (!ClassesDAO.ImprFact02.ImprimerAcomptesDeduitsSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                return false;
            }
            // Each grouping level matches only one branch. A level outside these values prints no
            // lines, while the JSON closing below still runs.
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture) == "" || strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture == "Sans total" || strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture == "Sans totalisation")
            {
                if (!ClassesDAO.ImprFact02.imprimerParLigneSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
            }
            if (strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture == "Total par libellé" && !ClassesDAO.ImprFact02.imprimerParLibelleSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                return false;
            }
            if (strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture == "Total par mission" && !ClassesDAO.ImprFact02.imprimerParMissionSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                return false;
            }
            if (strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture == "Total par millésime" && !ClassesDAO.ImprFact02.imprimerParMillesimeSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                return false;
            }
            // Closing the JSON line array comes last, so it follows every line written by the
            // branches above.
            if (bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg) && !ClassesDAO.ImprFact06.WriteDatasJsonEndOfArrayLigneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles one invoice: prepares the calculated tables, loads the first mission and the
        /// address, writes the PS header, calculates the VAT totals, then fills and writes the
        /// invoice arguments, lines and totals, stores the calculated data and writes the modelled
        /// output. The order matters, because the credit-note test, the title and the stored data
        /// all read totals computed earlier in this method.
        /// </summary>
        private bool imprimerUneFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            bool bonPrelevement;
            bool bAvoir;
            bool bLArray = false;

            try
            {
                // When an update is needed, the calculated tables are cleared and their recordsets
                // opened first, so the line and total printers below can add rows to them.
                if (!PrepareRecordSetDatasCalculated(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                // The bank and mandate fields are cleared for each invoice, so data from the
                // previous invoice never reach the stored rows.
                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois = "";
                strImprFacturesArg.strDatasCalcFacture.szNomBanqueDossier = "";
                strImprFacturesArg.strDatasCalcFacture.szAdresseBanqueDossier = "";
                strImprFacturesArg.strDatasCalcFacture.szIBANFormate = "";
                strImprFacturesArg.strDatasCalcFacture.szRIBFormate = "";
                strImprFacturesArg.strDatasCalcFacture.szRUMMandatSepa = "";
                strImprFacturesArg.strDatasCalcFacture.vDateSignatureMandatSepa = default(System.Nullable<DateTime>);

                // The bank data of the direct-debit line are reset as well, for the same reason.
                ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strImprFacturesArg.strUnEltLignePrelev2);

                // The first mission's structures feed the title, label, address, activity and VAT
                // number choices below, so they are loaded before any of those.
                ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strImprFacturesArg.strArg, strImprFacturesArg.strFirstMis, strImprFacturesArg.strFirstMia, strImprFacturesArg.strFirstMic, strImprFacturesArg.strFirstMim, strImprFacturesArg.strFac.vlFacNoEnreg);
                strImprFacturesArg.strFirstMil.vlMilNoEnregMis = strImprFacturesArg.strFirstMis.vlMisNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionLibelleWithNoEnregMis(strImprFacturesArg.strArg, strImprFacturesArg.strFirstMil);

                // The address used for printing is the one linked to the invoice's first mission.
                strImprFacturesArg.strAdr.vlAdrNoEnreg = strImprFacturesArg.strFirstMia.vlMiaNoEnregAdr;
                // bRechEnregTableAdresses is given only strAdr, keyed on the number set just
                // before the call.
                ClassesDAO.RechEnregTables.bRechEnregTableAdresses(strImprFacturesArg.strArg, strImprFacturesArg.strAdr);

                if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    // --------------------------------
                    // Chargement du fichier PostScript
                    // --------------------------------
                    if (strImprFacturesArg.strGraFac.vszGraImprFormatFacture == "Format normal" || !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprSurPapierEntete))
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture1.fnd";
                        EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture2.fnd";
                        EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                }

                // An empty group level is resolved through the dossier by
                // szRenvNiveauRegrpImprFacture. Any other group value, "Sans total" included, is
                // used as it stands.
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement) == "")
                {
                    strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture = szRenvNiveauRegrpImprFacture(ref strImprFacturesArg);
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture = strImprFacturesArg.strGraFac.vszGraImprFactNiveauRegroupement;
                }

                // The totals have to exist before the credit-note test and the address step below.
                if (!ClassesDAO.ImprFact02.CalculeMontantTauxTVAFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                // bAvoir is passed to the template as argument 32, and it depends on the totals
                // calculated just above.
                if (bFactureEstUnAvoir(ref strImprFacturesArg, EnumFactureEstUnAvoir.FromStruDatasCalc))
                {
                    bAvoir = true;
                }
                else
                {
                    bAvoir = false;
                }

                // State H is passed to the template as argument 35. The same state also forces the
                // title in szRenvTitreIntituleFacture.
                if (strImprFacturesArg.strFac.vszFacEtat == "H")
                {
                    bonPrelevement = true;
                }
                else
                {
                    bonPrelevement = false;
                }
                // The address step comes after the totals. It fills the client VAT number and the
                // capital label used in arguments 5 and 33.
                if (!RechAdresseDossierPourImpressionFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                // The instalment type depends on lNbreEcheances, which
                // OpenRecordSetFaeImprAndCompta fills during loading.
                RechImprimerEcheancierFactureOnOnePageDifferencie(ref strImprFacturesArg);
                // bLArray is 1 only when the instalments are printed on the invoice itself (type
                // 0). It is passed to the template as argument 18.
                switch (strImprFacturesArg.lTypeImprEcheances)
                {
                    case 1:
                        {
                            bLArray = false;
                            break;
                        }

                    case 0:
                        {
                            bLArray = true;
                            break;
                        }

                    case 2:
                        {
                            bLArray = false;
                            break;
                        }
                }

                // The name, title and label are computed once here and reused by both the PS
                // arguments and RenseignerDatasCalculated.
                strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeDossier = szRenvRaisonSocialeDossierWithStruImprFactures(ref strImprFacturesArg);

                strImprFacturesArg.strDatasCalcFacture.szTitreFacture = szRenvTitreIntituleFacture(ref strImprFacturesArg);

                strImprFacturesArg.strDatasCalcFacture.szLibelleFacture = szRenvTitreLibelleFacture(ref strImprFacturesArg);

                // The entity name uses the same three-part rule as the dossier name's default
                // case, without the civility prefix and without the 100-character cut.
                strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeEntite = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosCodeDossier));

                // This call also sorts rcdLfaADO by vintage code and leaves it at EOF before the
                // line printers run.
                strImprFacturesArg.strDatasCalcFacture.szCodeMillesime = szRenvMillesimesFacture(ref strImprFacturesArg);

                // Example: city "Lyon" and country "France" with the country option on give "Lyon
                // - France" in argument 12. With an empty country, only the city is used.
                string szVille = strImprFacturesArg.strAdresseFacture.vszDosVilleAF;
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecNomPaysClient) && Len(strImprFacturesArg.strAdresseFacture.vszDosPaysAF) > 0)
                {
                    szVille = strImprFacturesArg.strAdresseFacture.vszDosVilleAF + Space(1) + "-" + Space(1) + strImprFacturesArg.strAdresseFacture.vszDosPaysAF;
                }

                if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    // The argument slots 1 to 36 must match the "<$n>" tags of the "facture"
                    // template. Moving a value to another slot moves it on the printed page.
                    strImprFacturesArg.strImprPS.RazTableauxImprPS();
                    strImprFacturesArg.strImprPS.szTabArg[1] = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
                    strImprFacturesArg.strImprPS.szTabArg[2] = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacCompteClient);
                    strImprFacturesArg.strImprPS.szTabArg[3] = strImprFacturesArg.strDatasCalcFacture.szCodeMillesime;
                    // Both VAT numbers, the entity's and the client's, are blanked together when
                    // the entity's country settings hide intra-Community VAT numbers.
                    if (!strImprFacturesArg.ParamPaysEntiteImprFact.AffNoTVAIntraComm)
                    {
                        strImprFacturesArg.strImprPS.szTabArg[4] = "";
                        strImprFacturesArg.strImprPS.szTabArg[5] = "";
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosNumeroTVAIntraCommunautaire);
                        strImprFacturesArg.strImprPS.szTabArg[5] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient));
                    }
                    strImprFacturesArg.strImprPS.szTabArg[6] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeDossier);
                    strImprFacturesArg.strImprPS.szTabArg[7] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szActiviteClient));
                    strImprFacturesArg.strImprPS.szTabArg[8] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strAdresseFacture.vszDosAdresse1);
                    strImprFacturesArg.strImprPS.szTabArg[9] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strAdresseFacture.vszDosAdresse2);
                    strImprFacturesArg.strImprPS.szTabArg[10] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strAdresseFacture.vszDosAdresse3);
                    strImprFacturesArg.strImprPS.szTabArg[11] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strAdresseFacture.vszDosCodePostal);
                    strImprFacturesArg.strImprPS.szTabArg[12] = ClassesDAO.Library.szEnleverFinChaineTAB(szVille);
                    strImprFacturesArg.strImprPS.szTabArg[13] = strImprFacturesArg.strDatasCalcFacture.szTitreFacture;
                    // Numeric settings are turned into text through lfNullZero and
                    // Convert.ToString, because every template argument is a string.
                    strImprFacturesArg.strImprPS.szTabArg[14] = System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.viGraImprFactureEnDetail));
                    strImprFacturesArg.strImprPS.szTabArg[15] = strImprFacturesArg.strDatasCalcFacture.szLibelleFacture;
                    strImprFacturesArg.strImprPS.szTabArg[16] = ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFac.vFacDate);
                    strImprFacturesArg.strImprPS.szTabArg[17] = System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.viGraImprFactureAvecPiedDePagePapillon));
                    strImprFacturesArg.strImprPS.szTabArg[18] = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(bLArray));
                    strImprFacturesArg.strImprPS.szTabArg[19] = System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.vlGraImprDecalageAdresseVertical));
                    strImprFacturesArg.strImprPS.szTabArg[20] = System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.viGraImprFactureAvecCadre));
                    strImprFacturesArg.strImprPS.szTabArg[21] = System.Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.viGraImprSurPapierEntete));
                    strImprFacturesArg.strImprPS.szTabArg[22] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeEntite);
                    strImprFacturesArg.strImprPS.szTabArg[23] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture1));
                    strImprFacturesArg.strImprPS.szTabArg[24] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture2));
                    strImprFacturesArg.strImprPS.szTabArg[25] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture3));
                    strImprFacturesArg.strImprPS.szTabArg[26] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture4));
                    strImprFacturesArg.strImprPS.szTabArg[27] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse1));
                    strImprFacturesArg.strImprPS.szTabArg[28] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse2));
                    strImprFacturesArg.strImprPS.szTabArg[29] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse3));
                    strImprFacturesArg.strImprPS.szTabArg[30] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosCodePostal));
                    strImprFacturesArg.strImprPS.szTabArg[31] = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosVille));
                    strImprFacturesArg.strImprPS.szTabArg[32] = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(bAvoir));
                    strImprFacturesArg.strImprPS.szTabArg[33] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression);
                    strImprFacturesArg.strImprPS.szTabArg[34] = strImprFacturesArg.ParamPaysEntiteImprFact.CodePaysEntiteGE;
                    strImprFacturesArg.strImprPS.szTabArg[35] = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(bonPrelevement));
                    strImprFacturesArg.strImprPS.szTabArg[36] = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAcompte)));
                    // The folder is the "gestion2" subfolder of the global PS print path, the same
                    // folder used for the background templates. The name "facture" has no
                    // extension.
                    strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture";

                    // This write comes after entete.ps, listing.ps, texte2.ps and the background
                    // template, so its output follows theirs in the PS file.
                    EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                }

                // The lines and down-payments come first, then the totals, then the stored data.
                // RenseignerDatasCalculated copies totals that imprimerTotalFactureSql fills.
                if (!ImprimerAcomptesDeduitsLignesFactures(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                if (!ClassesDAO.ImprFact02.imprimerTotalFactureSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                if (!RenseignerDatasCalculated(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                // The header and footer line is added to the JSON data before the data file is
                // written, so that write includes it.
                if (bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg) && !ClassesDAO.ImprFact06.AddLineInListeEntetePiedFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                if (bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg) && !ClassesDAO.ImprFact06.WriteDatasJsonInFileFactureModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "imprimerUneFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Loads the print settings and returns whether the "no invoice to print" message is shown.
        /// Every print mode currently returns true.
        /// </summary>
        public bool bAffDialogMessAucuneFactImprOrGenerPDF(ref StruArg strArgArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            var strImprFact = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFact.Initialize();
            strImprFact.strArg = strArgArg;
            // The settings are loaded only to read the print mode. The database flags are passed
            // on to the loaders.
            LoadElementFacturationXmlForStruImprFactures(ref strImprFact, bOpenDataBaseArg, bCloseDataBaseArg, EnumLoadFileXml.Yes);
            strImprFact.RechActivationHorodatageFactures(bOpenDataBaseArg, bCloseDataBaseArg);

            bool r;
            switch (UCase(strImprFact.strFiltrePrcp01.strImprFactureXml.vszChoixModeImprFactures))
            {
                case "PS":
                    {
                        r = true;
                        break;
                    }

                case "MOD":
                    {
                        r = true;
                        break;
                    }

                default:
                    {
                        r = true;
                        break;
                    }
            }
            return r;
        }

        /// <summary>
        /// Shows the end-of-run message when bAffDialogMessAucuneFactImprOrGenerPDF allows it. That
        /// check loads the settings again on every call.
        /// </summary>
        public void AffDialogMessAucuneFactureImprimer(ref StruArg strArgArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            if (bAffDialogMessAucuneFactImprOrGenerPDF(ref strArgArg, bOpenDataBaseArg, bCloseDataBaseArg))
            {
                string sz = "Aucune facture à imprimer." + "\r\n";
                sz += "Traitement terminé.";
                ClassesDAO.CopyLibrary.DialogMess(true, sz, "Impression des factures");
            }
        }

        /// <summary>
        /// Appends one invoice PDF to the combined destination PDF.
        /// </summary>
        private void ConcatenerPdfFactures(ref StruImprFactures strImprFacturesArg, string destinationPDFFileNamePath, string onePdfFileNamePath, EnumEndPrgException enumEndPrgExceptionArg)
        {
            var pdfFileNames = new System.Collections.Generic.List<string>();
            pdfFileNames.Add(onePdfFileNamePath);
            var pdfConverter = new BillingDAO.Libraries.PdfConverter(ArgumentsDAO, ClassesDAO);
            // Called once per invoice, so pages are added to the merged PDF in the order the rows
            // are read from rcdFacADO.
            pdfConverter.ConcatenatePDFOneToOne(ref strImprFacturesArg.strArg, destinationPDFFileNamePath, pdfFileNames.ToArray(), false, enumEndPrgExceptionArg);
        }

        /// <summary>
        /// Generates the electronic invoice next to the given PDF, but only when the invoice and
        /// the workstation's country allow it and the invoice requests an electronic PDF. The
        /// open/close database flags are switched off for the call and then restored.
        /// </summary>
        private void GenererFactureElectro(ref StruImprFactures strImprFacturesArg, string onePdfFileNamePath, EnumEndPrgException enumEndPrgExceptionArg)
        {
            if (ClassesDAO.ImprFact04.IsFactureCompatibleFactureElectro(ref strImprFacturesArg.strFac) && ClassesDAO.ImprFact04.IsPaysPosteCompatibleFactureElectro(ref strImprFacturesArg) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacPdfFactureElectronique))
            {
                strImprFacturesArg.strImprFactElectro.vlNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                // The electronic file goes in the folder of the given PDF, under the file name
                // configured for invoice PDFs.
                ClassesDAO.ImprFact04.RensPathFileNamePdfFactureElectro(ref strImprFacturesArg, System.IO.Path.GetDirectoryName(onePdfFileNamePath), strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszFileNamePDFImprFactFrm, false);
                strImprFacturesArg.strImprFactElectro.SetOpenCloseDatabase(false, false);
                ClassesDAO.ImprFact04.GenererOneFactureElectronique(ref strImprFacturesArg, enumEndPrgExceptionArg);
                strImprFacturesArg.strImprFactElectro.SetOpenCloseDatabaseFromSau();
            }
        }

        /// <summary>
        /// Only Electro generates the electronic invoice. NotElectro and None do nothing, which is
        /// how the print run started by LancerImprimerFactures skips it.
        /// </summary>
        private void GenererFactureElectroWithEnum(ref StruImprFactures strImprFacturesArg, string onePdfFileNamePath, EnumImprFactElectro enumImprFactElectroArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            switch (enumImprFactElectroArg)
            {
                case EnumImprFactElectro.Electro:
                    {
                        GenererFactureElectro(ref strImprFacturesArg, onePdfFileNamePath, enumEndPrgExceptionArg);
                        break;
                    }

                case EnumImprFactElectro.NotElectro:
                    {
                        break;
                    }

                case EnumImprFactElectro.None:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Tries to reuse the PDF already stored in the database for this invoice. It returns
        /// ConcatenerPDF when the extracted file exists and is not empty, and GenererPS otherwise,
        /// meaning the PDF has to be rebuilt. On success enumOnePdfFileNamePath records which file
        /// to merge.
        /// </summary>
        public EnumAppelImprimerUneFacture GetPdfFactureImpr(ref StruImprFactures strImprFacturesArg)
        {
            EnumAppelImprimerUneFacture enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.ConcatenerPDF;
            if (!ArgumentsDAO.billingService.ExtractPdfFromDatabase(strImprFacturesArg.strFac.vlFacNoEnreg, strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath))
            {
                enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
            }
            // The file check runs even after a failed extraction, so a file left from an earlier
            // run on the same path still counts as found.
            if (!ClassesDAO.Library.bTesteExisteFichierTaille(strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
            }
            else
            {
                strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.OnePdfFileNamePath;
            }
            return enumAppelImprimerUneFacture;
        }

        /// <summary>
        /// Follows the same steps as GetPdfFactureImpr, but for the electronic PDF. It returns
        /// ConcatenerPDF when the extracted file exists with a size, and enumOnePdfFileNamePath
        /// then marks the electronic path as the one to merge. A file left on that path from an
        /// earlier run also counts as found.
        /// </summary>
        public EnumAppelImprimerUneFacture GetPdfElectroFactureImpr(ref StruImprFactures strImprFacturesArg)
        {
            EnumAppelImprimerUneFacture enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.ConcatenerPDF;
            if (!ArgumentsDAO.billingService.ExtractPdfElectroFromDatabase(strImprFacturesArg.strFac.vlFacNoEnreg, strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath))
            {
                enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
            }
            if (!ClassesDAO.Library.bTesteExisteFichierTaille(strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
            }
            else
            {
                strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.OnePdfElectroFileNamePath;
            }
            return enumAppelImprimerUneFacture;
        }

        /// <summary>
        /// Clears the destination path and both per-invoice PDF paths. In this class only Imprimer
        /// mode sets them again.
        /// </summary>
        private void RensDebutTraitement0001(ref StruImprFactures strImprFacturesArg, ref string destinationPDFFileNamePath)
        {
            destinationPDFFileNamePath = "";
            strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath = "";
            strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath = "";
        }

        /// <summary>
        /// Closes the PS file of the current invoice after the PS treatments, so the next invoice
        /// starts a new file.
        /// </summary>
        private bool bAfterImprimerUneFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
            {
                if (!FermerFichierPSTransforme(ref strImprFacturesArg.strImprPS, enumEndPrgExceptionArg))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets up the output paths for the run. Only Imprimer uses the configured PDF paths; it
        /// creates the destination folder and deletes every .pdf already in it, so the merged file
        /// holds only this run. The other modes start with empty paths.
        /// </summary>
        private void ImprimerCalculerFacturesDebut(ref StruImprFactures strImprFacturesArg, ref string destinationPDFFileNamePath, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            switch (enumAppelNumeroterFacturesArg)
            {
                case EnumAppelNumeroterFactures.Numeroter:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                case EnumAppelNumeroterFactures.GenererFactureElectro:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                case EnumAppelNumeroterFactures.GenererPDF:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                case EnumAppelNumeroterFactures.RegenererPDF:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                case EnumAppelNumeroterFactures.Imprimer:
                    {
                        // Clearing this number means no modelled invoice number from an earlier
                        // run is carried into this one.
                        strImprFacturesArg.strFacGenerPDF.vlNoEnregFacMod = default(System.Nullable<int>);
                        destinationPDFFileNamePath = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszDestinationImprFactPDFFileNamePathFrm;
                        strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNamePDFImprFactFrm;
                        strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNamePDFElectroImprFactFrm;
                        ClassesDAO.CopyLibraries.CreerRepertoire(System.IO.Path.GetDirectoryName(destinationPDFFileNamePath));
                        ClassesDAO.CopyLibraries.DetruireFichiersInDirectoryWithExtension(System.IO.Path.GetDirectoryName(destinationPDFFileNamePath), ".pdf");
                        break;
                    }

                case EnumAppelNumeroterFactures.AlimenterDonneesCalculees:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                case EnumAppelNumeroterFactures.GenererFichiersJson:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }

                default:
                    {
                        RensDebutTraitement0001(ref strImprFacturesArg, ref destinationPDFFileNamePath);
                        break;
                    }
            }

            // These two lines run for every mode: no PDF path is marked as current yet, and the
            // decimal separator is read again for this run.
            strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.None;
            strImprFacturesArg.szDecimalSeparatorForFact = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
        }

        /// <summary>
        /// Loads every structure of the current invoice row, refreshes the entity data, resets the
        /// calculated structures when they will be rewritten, and opens the line and instalment
        /// recordsets. Returns false at the first failure; the recordsets that were already opened
        /// stay open.
        /// </summary>
        private bool LoadDatasImprimerCalculerFactures(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg, bool bAffCpteurArg)
        {
            bool bLoad = true;
            // The invoice row is loaded first, because the counter message and every later lookup
            // use its record number.
            ClassesDAO.RensStructTables.RensStruTableFactures(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFac);

            if (bAffCpteurArg)
            {
                var szMess = "Traitement de la facture : " + System.Convert.ToString(strImprFacturesArg.strFac.vlFacNoEnreg);
                // The counter shows the record number, for example "Traitement de la facture :
                // 1234".
                ArgumentsDAO.AffCompteurInFrmMain01(szMess);
            }

            // The same loader fills both strFab and strFal from the same row.
            ClassesDAO.RensStructTables.RensStruTableFactureLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFab);
            ClassesDAO.RensStructTables.RensStruTableGroupes(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGrpFac);
            ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGraFac);
            ClassesDAO.RensStructTables.RensStruTableGroupeLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGrlFac);
            ClassesDAO.RensStructTables.RensStruTableFactureLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFal);
            ClassesDAO.RensStructTables.RensStruTableDossiers(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDos);
            ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDop);
            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDod);
            ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDoq);
            ClassesDAO.RensStructTables.RensStruTableDossierLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDol);
            ClassesDAO.RensStructTables.RensStruTablePays(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strPay);
            // The staging structure is filled only when the query joined TempImportMP100. Other
            // treatments have no Tim01 columns to read.
            if (bExisteTimInRcdFacADO(ref strImprFacturesArg))
            {
                ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strTim);
            }

            // A failed entity load stops the rest of the loading, so no line or instalment
            // recordset is opened for this invoice.
            if (!ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesArg, enumEndPrgExceptionArg))
            {
                bLoad = false;
            }

            if (bLoad)
            {
                // The FactureImpr and FactureLibelleImpr structures are reset only when they will
                // be rewritten, so fields left over from the previous invoice are not stored
                // again.
                if (bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                {
                    RazStructTables.RazStruTableFactureImpr(strImprFacturesArg.strFai);
                    RazStructTables.RazStruTableFactureLibelleImpr(strImprFacturesArg.strFli);
                }

                // Lines are opened before instalments. If the line open fails, the instalment
                // recordset is not opened and bLoad stays false.
                if (!OpenRecordSetLfaImprAndCompta(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    bLoad = false;
                }
            }

            if (bLoad)
            {
                if (!OpenRecordSetFaeImprAndCompta(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    bLoad = false;
                }
            }

            return bLoad;
        }

        private void CaseNbreFacturesEgal1(ref StruImprFactures strImprFacturesArg, ref EnumImprFactElectro enumImprFactElectroArg, ref EnumAppelImprimerUneFacture enumAppelImprimerUneFacture)
        {
            bool b = true;

            switch (enumImprFactElectroArg)
            {
                case EnumImprFactElectro.Electro:
                    {
                        b = true;
                        break;
                    }

                case EnumImprFactElectro.NotElectro:
                    {
                        b = false;
                        break;
                    }

                case EnumImprFactElectro.None:
                    {
                        b = false;
                        break;
                    }
            }

            if (b == false)
            {
                if (strImprFacturesArg.strFac.vszFacEtat == "I" || strImprFacturesArg.strFac.vszFacEtat == "C")
                {
                    b = true;
                }
                else
                {
                    enumAppelImprimerUneFacture = GetPdfFactureImpr(ref strImprFacturesArg);
                    if (enumAppelImprimerUneFacture == EnumAppelImprimerUneFacture.GenererPS)
                    {
                        enumAppelImprimerUneFacture = GetPdfElectroFactureImpr(ref strImprFacturesArg);
                    }
                }
            }
            if (b)
            {
                enumAppelImprimerUneFacture = GetPdfElectroFactureImpr(ref strImprFacturesArg);
                if (enumAppelImprimerUneFacture == EnumAppelImprimerUneFacture.GenererPS)
                {
                    enumAppelImprimerUneFacture = GetPdfFactureImpr(ref strImprFacturesArg);
                }
            }
        }

        /// <summary>
        /// Main loop over the selected invoices. For each row it loads the data, decides between
        /// reusing a stored PDF, rebuilding it or skipping it, and then writes, converts, merges
        /// and hands off electronic invoices as the mode requires. Returns false at the first
        /// failing invoice, leaving the rest unprocessed.
        /// </summary>
        public bool ImprimerCalculerFactures(ref StruImprFactures strImprFacturesArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg, bool bAffCpteurArg, bool bWithNoEnregFacInArgsArg, System.Nullable<int> vlNoEnregFacFrmArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg, ref EnumImprFactElectro enumImprFactElectroArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                bool _rg_Sortie;
                int n;
                // This local receives the merged destination path from
                // ImprimerCalculerFacturesDebut, and every merge below appends to it.
                string szOnePdfFileNamePath = "";
                ImprimerCalculerFacturesDebut(ref strImprFacturesArg, ref szOnePdfFileNamePath, enumAppelNumeroterFacturesArg);
                // The single-invoice number comes either from the settings or from the argument.
                // It has to be set before OpenRecordSetFacImprAndCompta builds the query.
                if (!bWithNoEnregFacInArgsArg)
                {
                    RensNoEnregFacImprForStruImprFactures(ref strImprFacturesArg);
                }
                else
                {
                    strImprFacturesArg.vlNoEnregFacImprFrm = System.Convert.ToInt32(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacFrmArg));
                }
                // The database is opened here only when asked. Otherwise the caller must already
                // hold the connection.
                if (bOpenDataBaseArg && !ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, enumEndPrgExceptionArg))
                {
                    return false;
                }

                if (!OpenRecordSetFacImprAndCompta(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                // Both parameters are read once per run and kept in the structure for every
                // invoice.
                strImprFacturesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
                strImprFacturesArg.vlLenghtMaxCharLibelleLfa = ClassesDAO.ParametreGI03.vlRechIntegerParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.ImprFactlenghtMaxiLigneFacture, EnumCloseDatabase.Yes);
                // A maximum line-label length outside 1 to 100 falls back to 100.
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlLenghtMaxCharLibelleLfa) > 100 || ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlLenghtMaxCharLibelleLfa) <= 0)
                {
                    // Example: 0 and 250 both become 100, while 60 is kept.
                    strImprFacturesArg.vlLenghtMaxCharLibelleLfa = 100;
                }

                // RecordCount is read once. In Imprimer mode, n > 1 separates a batch from a run
                // of one invoice.
                n = strImprFacturesArg.rcdFacADO.RecordCount;
                if (n > 0)
                {
                    strImprFacturesArg.rcdFacADO.MoveFirst();
                    _rg_Sortie = false;
                    while (!_rg_Sortie)
                    {
                        if (!strImprFacturesArg.rcdFacADO.EOF)
                        {
                            if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                            {
                                // The same PS path is used for every invoice, so each invoice's PS
                                // output replaces the previous one.
                                var szPathFileNameDestination = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNamePSImprFactFrm;
                                // The temporary folder is created before each invoice; if that
                                // fails the whole run stops.
                                if (!ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()))
                                {
                                    return false;
                                }
                                strImprFacturesArg.strImprPS.szPathFileNamePSDestination = szPathFileNameDestination;
                                // The previous invoice's PS and PDF files are deleted first, so a
                                // failed conversion can never merge an earlier invoice's file.
                                ClassesDAO.CopyLibraries.DetruireFichierWithTest(szPathFileNameDestination);
                                ClassesDAO.CopyLibraries.DetruireFichierWithTest(strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath);
                                ClassesDAO.CopyLibraries.DetruireFichierWithTest(strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath);
                                strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.None;
                            }
                            // A load failure ends the run with false and leaves rcdFacADO and any
                            // recordset already opened for this invoice open.
                            if (!LoadDatasImprimerCalculerFactures(ref strImprFacturesArg, enumEndPrgExceptionArg, bAffCpteurArg))
                            {
                                return false;
                            }

                            // None, the starting value, means the invoice is loaded but neither
                            // built nor merged.
                            EnumAppelImprimerUneFacture enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.None;
                            switch (enumAppelNumeroterFacturesArg)
                            {
                                case EnumAppelNumeroterFactures.Numeroter:
                                    {
                                        // In numbering mode only the invoices flagged to be
                                        // numbered in TempImportMP100 are rebuilt; the others are
                                        // skipped.
                                        if (bExisteTimInRcdFacADO(ref strImprFacturesArg) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strTim.viTimFactureANumeroter))
                                        {
                                            enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                        }
                                        else
                                        {
                                            enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.None;
                                        }
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.GenererFactureElectro:
                                    {
                                        // Electronic generation reuses the stored plain PDF when
                                        // one can be extracted, and rebuilds the invoice
                                        // otherwise.
                                        enumAppelImprimerUneFacture = GetPdfFactureImpr(ref strImprFacturesArg);
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.GenererPDF:
                                    {
                                        // PDF generation and regeneration always rebuild the
                                        // invoice and never reuse a stored PDF.
                                        enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.RegenererPDF:
                                    {
                                        enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.Imprimer:
                                    {
                                        // Invoices outside the group's number range get None and
                                        // are skipped.
                                        if (bFactureVersImpression(ref strImprFacturesArg))
                                        {
                                            if (strImprFacturesArg.strFac.vszFacEtat == "I" || strImprFacturesArg.strFac.vszFacEtat == "C")
                                            {
                                                // Final invoices in a batch reuse the stored PDF
                                                // when they can, the plain one before the electronic
                                                // one. Drafts and other states are always rebuilt.
                                                if (n > 1)
                                                {
                                                    enumAppelImprimerUneFacture = GetPdfFactureImpr(ref strImprFacturesArg);
                                                    if (enumAppelImprimerUneFacture == EnumAppelImprimerUneFacture.GenererPS)
                                                    {
                                                        enumAppelImprimerUneFacture = GetPdfElectroFactureImpr(ref strImprFacturesArg);
                                                    }
                                                }
                                                else
                                                {
                                                    CaseNbreFacturesEgal1(ref strImprFacturesArg, ref enumImprFactElectroArg, ref enumAppelImprimerUneFacture);
                                                }
                                            }
                                            else
                                            {
                                                enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                            }
                                        }
                                        else
                                        {
                                            enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.None;
                                        }
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.AlimenterDonneesCalculees:
                                    {
                                        enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                        break;
                                    }

                                case EnumAppelNumeroterFactures.GenererFichiersJson:
                                    {
                                        enumAppelImprimerUneFacture = EnumAppelImprimerUneFacture.GenererPS;
                                        break;
                                    }
                            }

                            switch (enumAppelImprimerUneFacture)
                            {
                                case EnumAppelImprimerUneFacture.ConcatenerPDF:
                                    {
                                        // The file is checked again right before merging. If it is
                                        // missing or empty, the invoice is left out of the merged
                                        // PDF.
                                        if (ClassesDAO.Library.bTesteExisteFichierTaille(strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                                        {
                                            ConcatenerPdfFactures(ref strImprFacturesArg, szOnePdfFileNamePath, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), enumEndPrgExceptionArg);
                                        }
                                        break;
                                    }

                                case EnumAppelImprimerUneFacture.GenererPS:
                                    {
                                        if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                                        {
                                            // Every rebuilt invoice starts its PS file with the
                                            // common header and listing templates, then the
                                            // invoice text template, in this order.
                                            strImprFacturesArg.strImprPS.RazTableauxImprPS();
                                            strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
                                            strImprFacturesArg.strImprPS.szFileNamePSOrigine = "entete.ps";
                                            EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                                            strImprFacturesArg.strImprPS.RazTableauxImprPS();
                                            strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
                                            strImprFacturesArg.strImprPS.szFileNamePSOrigine = "listing.ps";
                                            EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                                            strImprFacturesArg.strImprPS.RazTableauxImprPS();
                                            strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                                            strImprFacturesArg.strImprPS.szFileNamePSOrigine = "texte2.ps";
                                            EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                                        }

                                        // A failure here ends the whole run with false. Invoices
                                        // processed earlier keep what was already written and
                                        // merged.
                                        if (!imprimerUneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                        {
                                            return false;
                                        }
                                        // For the numbering, electronic and PDF modes the PS file
                                        // is only closed here. This method does no conversion or
                                        // merge for those modes.
                                        switch (enumAppelNumeroterFacturesArg)
                                        {
                                            case EnumAppelNumeroterFactures.Numeroter:
                                                {
                                                    if (!bAfterImprimerUneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                                    {
                                                        return false;
                                                    }
                                                    break;
                                                }

                                            case EnumAppelNumeroterFactures.GenererFactureElectro:
                                                {
                                                    if (!bAfterImprimerUneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                                    {
                                                        return false;
                                                    }
                                                    break;
                                                }

                                            case EnumAppelNumeroterFactures.GenererPDF:
                                                {
                                                    if (!bAfterImprimerUneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                                    {
                                                        return false;
                                                    }
                                                    break;
                                                }

                                            case EnumAppelNumeroterFactures.RegenererPDF:
                                                {
                                                    if (!bAfterImprimerUneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                                    {
                                                        return false;
                                                    }
                                                    break;
                                                }

                                            case EnumAppelNumeroterFactures.Imprimer:
                                                {
                                                    if (bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                                                    {
                                                        if (!FermerFichierPSTransforme(ref strImprFacturesArg.strImprPS, enumEndPrgExceptionArg))
                                                        {
                                                            return false;
                                                        }
                                                        // The PS file is converted and merged only when it
                                                        // exists and is not empty, so an invoice that wrote
                                                        // nothing is left out of the merged PDF.
                                                        if (ClassesDAO.Library.bTesteExisteFichierTaille(strImprFacturesArg.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                                                        {
                                                            // The plain path is marked as current before the
                                                            // three calls that read GetOnePdfFileNamePath().
                                                            strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.OnePdfFileNamePath;
                                                            // PS2PDF waits for Ghostscript to exit, so the PDF
                                                            // exists before the electronic step and the merge
                                                            // use it.
                                                            PS2PDF(ref strImprFacturesArg.strArg, strImprFacturesArg.strImprPS.szPathFileNamePSDestination, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath());
                                                            // The electronic step runs on the new PDF before the
                                                            // merge. With NotElectro it does nothing.
                                                            GenererFactureElectroWithEnum(ref strImprFacturesArg, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), enumImprFactElectroArg, enumEndPrgExceptionArg);
                                                            ConcatenerPdfFactures(ref strImprFacturesArg, szOnePdfFileNamePath, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), enumEndPrgExceptionArg);
                                                        }
                                                    }
                                                    else if (bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                                                    {
                                                        // The modelled path builds the PDF itself from the
                                                        // JSON data, using the folder and file names of the
                                                        // per-invoice PDF paths.
                                                        if (!ClassesDAO.ImprFact04.bRensStruAndGenererPDFFactureWithModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg, System.IO.Path.GetDirectoryName(strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath), System.IO.Path.GetFileName(strImprFacturesArg.strFacGenerPDF.szOnePdfFileNamePath), System.IO.Path.GetFileName(strImprFacturesArg.strFacGenerPDF.szOnePdfElectroFileNamePath), strImprFacturesArg.strFac.vlFacNoEnreg, enumAppelNumeroterFacturesArg))
                                                        {
                                                            return false;
                                                        }
                                                        strImprFacturesArg.strFacGenerPDF.enumOnePdfFileNamePath = EnumOnePdfFileNamePath.OnePdfFileNamePath;

                                                        GenererFactureElectroWithEnum(ref strImprFacturesArg, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), enumImprFactElectroArg, enumEndPrgExceptionArg);
                                                        ConcatenerPdfFactures(ref strImprFacturesArg, szOnePdfFileNamePath, strImprFacturesArg.strFacGenerPDF.GetOnePdfFileNamePath(), enumEndPrgExceptionArg);
                                                        // The modelled invoice number is cleared after each
                                                        // invoice, so the next invoice starts without it.
                                                        strImprFacturesArg.strFacGenerPDF.vlNoEnregFacMod = default(System.Nullable<int>);
                                                    }

                                                    break;
                                                }
                                        }
                                        break;
                                    }

                                case EnumAppelImprimerUneFacture.None:
                                    {
                                        break;
                                    }
                            }

                            // Each invoice's line and instalment recordsets are closed before
                            // moving on, because the next row reopens them.
                            strImprFacturesArg.rcdLfaADO.Close();
                            strImprFacturesArg.IsRcdLfaADOOpened = false;
                            strImprFacturesArg.rcdFaeADO.Close();
                            // The cursor moves to the next invoice only after the per-invoice
                            // recordsets are closed.
                            strImprFacturesArg.rcdFacADO.MoveNext();
                        }
                        else
                        {
                            _rg_Sortie = true;
                        }
                    }
                }

                // Released after the loop. An early return above leaves both this recordset and
                // the database as they are.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesArg.rcdFacADO);

                // The database is closed only when asked, and a failed close makes the run return
                // false.
                if (bCloseDataBaseArg && !ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql, enumEndPrgExceptionArg))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ImprimerCalculerFactures", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Maps the print mode setting, compared in upper case, to a treatment. "MOD" selects the
        /// modelled PDFs, and "PS" or any other value selects the PS ones.
        /// </summary>
        private void RensImprFacturesTypeTraitementModeImpression(ref StruImprFactures strImprFacturesArg)
        {
            switch (UCase(strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszChoixModeImprFactures))
            {
                case "PS":
                    {
                        strImprFacturesArg.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactures;
                        break;
                    }

                case "MOD":
                    {
                        strImprFacturesArg.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactModelisees;
                        break;
                    }

                default:
                    {
                        strImprFacturesArg.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactures;
                        break;
                    }
            }
        }

        /// <summary>
        /// Entry point of invoice printing: loads the settings, picks the PS or the modelled mode
        /// and prints all selected invoices into the merged PDF. Errors are shown without ending
        /// the program.
        /// </summary>
        public void LancerImprimerFactures(ref StruArg strArgArg)
        {
            // A new structure is made for each launch, so no state is carried over from an earlier
            // print run.
            var strImprFacturesNew = new StruImprFactures(ArgumentsDAO, ClassesDAO);

            try
            {
                EnumEndPrgException enumEndPrgException = EnumEndPrgException.No;
                strImprFacturesNew.Initialize();
                strImprFacturesNew.strArg = strArgArg;
                LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesNew, true, true, EnumLoadFileXml.Yes);
                strImprFacturesNew.RechActivationHorodatageFactures(true, true);

                RensImprFacturesTypeTraitementModeImpression(ref strImprFacturesNew);

                int lfNbreEtatsToPrint = 0;
                // Both treatments that RensImprFacturesTypeTraitementModeImpression can set pass
                // this test. The run uses Imprimer mode, no electronic invoices and the progress
                // counter, and its result is not checked here.
                if (strImprFacturesNew.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactures || strImprFacturesNew.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactModelisees)
                {
                    EnumImprFactElectro enumImprFactElectro = EnumImprFactElectro.NotElectro;
                    ImprimerCalculerFactures(ref strImprFacturesNew, true, true, true, false, default(System.Nullable<int>), EnumAppelNumeroterFactures.Imprimer, ref enumImprFactElectro, enumEndPrgException);
                    if (strImprFacturesNew.iTypeTraitement == EnumTypeTraitementImprFactures.GenererPDFFactModelisees)
                    {
                        // After a modelled run, the main window is hidden.
                        ArgumentsDAO.CacherFenFrmMain01();
                    }
                }
                if (lfNbreEtatsToPrint != 0)
                {
                    var frmNew = new BillingDAO.Forms.FrmChoixEtatForImprFac01(ArgumentsDAO, ClassesDAO);
                    frmNew.gbFactureDocumentPrincipal = strImprFacturesNew.bFactureDocumentPrincipal;
                    frmNew.gbFactureDocumentEcheancier = strImprFacturesNew.bFactureDocumentEcheancier;
                    frmNew.gbFactureDocumentAnnexe = strImprFacturesNew.bFactureDocumentAnnexe;
                    frmNew.gvszChoixModeImprFactures = strImprFacturesNew.strFiltrePrcp01.strImprFactureXml.vszChoixModeImprFactures;
                    frmNew.gvszChoixSortieForImprFac = strImprFacturesNew.strFiltrePrcp01.strImprFactureXml.vszChoixSortieForImprFacFrm;
                    frmNew.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerImprimerFactures", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// A non-zero invoice number in the settings limits the run to that invoice; 0 means a
        /// batch selection.
        /// </summary>
        public void RensNoEnregFacImprForStruImprFactures(ref StruImprFactures strImprFacturesArg)
        {
            if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm) != 0)
            {
                strImprFacturesArg.vlNoEnregFacImprFrm = System.Convert.ToInt32(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm));
            }
            else
            {
                strImprFacturesArg.vlNoEnregFacImprFrm = 0;
            }
        }

        /// <summary>
        /// Loads the filter settings into the structure when asked, then always refreshes the
        /// decimal separator and the decimal settings. The database flags are passed only to the
        /// decimal loader.
        /// </summary>
        public void LoadElementFacturationXmlForStruImprFactures(ref StruImprFactures strImprFacturesArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg, EnumLoadFileXml enumLoadFileXmlArg)
        {
            var strFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            if (enumLoadFileXmlArg == EnumLoadFileXml.Yes)
            {
                strImprFacturesArg.strFiltrePrcp01 = strFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            }

            strImprFacturesArg.szDecimalSeparatorForFact = ClassesDAO.CopyLibrary.szGetDecimalSeparator();

            strImprFacturesArg.RensStruImprFacturesForDecimalisation(bOpenDataBaseArg, bCloseDataBaseArg);
        }

        /// <summary>
        /// Builds the PDF of a single invoice, in the mode chosen by the GENERERPDFFACTURE setting
        /// (PS by default). The database is always opened here, while closing it depends on the
        /// argument.
        /// </summary>
        public bool LancerNumeroterPdfOneFacture(ref StruArg strArgArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg, System.Nullable<int> vlNoEnregFacFrmArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            var strImprFacturesNew = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesNew.Initialize();
            strImprFacturesNew.strArg = strArgArg;
            LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesNew, bOpenDataBaseArg, bCloseDataBaseArg, EnumLoadFileXml.Yes);
            strImprFacturesNew.RechActivationHorodatageFactures(bOpenDataBaseArg, bCloseDataBaseArg);
            // The mode comes from the local configuration key GENERERPDFFACTURE in section GI, not
            // from the print settings. "MOD" selects the modelled single-invoice treatment, and
            // any other value selects the PS one.
            switch (UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE")))
            {
                case "PS":
                    {
                        strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactureOnly;
                        break;
                    }

                case "MOD":
                    {
                        strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactureOneOnlyModelisees;
                        break;
                    }

                default:
                    {
                        strImprFacturesNew.iTypeTraitement = EnumTypeTraitementImprFactures.GenererPDFFactureOnly;
                        break;
                    }
            }
            EnumImprFactElectro enumImprFactElectro = EnumImprFactElectro.None;

            // Passing true opens the database whatever bOpenDataBaseArg says. The counter is off,
            // and the invoice number is taken from the argument.
            return ImprimerCalculerFactures(ref strImprFacturesNew, true, bCloseDataBaseArg, false, true, vlNoEnregFacFrmArg, enumAppelNumeroterFacturesArg, ref enumImprFactElectro, enumEndPrgExceptionArg);
        }

        /// <summary>
        /// Converts a PS file to PDF/A-2 with Ghostscript and waits for it to finish. The
        /// gswin32c.exe next to the client configuration file is used first, then the one in the
        /// application bin folder. The PDF path is returned even if the conversion failed.
        /// </summary>
        public string PS2PDF(ref StruArg strArgArg, string psFile, string pdfFile)
        {
            string gswin32cFilePath;

            string szPathCoalaIniCoalaClient = ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient();
            ClassesDAO.CoalaIni.szLitInit("Configuration", "GS", ClassesDAO.CoalaIni.szNameIniCoalaClient(), szPathCoalaIniCoalaClient);

            gswin32cFilePath = System.IO.Path.Combine(ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient(), "GS", "gswin32c.exe");
            if (!System.IO.File.Exists(gswin32cFilePath))
            {
                gswin32cFilePath = System.IO.Path.Combine(strArgArg.GetPathCoalaRacineFrm(), "bin", "gs", "gswin32c.exe");
            }
            string szLogFileName;
            // "#" stands for "=" in the -s switches, which Ghostscript accepts on Windows. The
            // paths are quoted so that spaces in them work.
            var szArgsGhostScript = "-dNOPAUSE -dBATCH -dNOPROMPT -dNOPAGEPROMPT -dPDFA=2 -dSAFER -sDEVICE#pdfwrite -q -sOutputFile#\"" + pdfFile + "\" \"" + psFile + "\"";

            // szLogFileName holds the full command line, and it is logged only in development
            // mode.
            szLogFileName = gswin32cFilePath + Microsoft.VisualBasic.Strings.Space(1) + szArgsGhostScript;

            // With UseShellExecute off, the path must name an executable. If neither candidate
            // exists, Start throws, and since this method has no catch, the exception reaches the
            // caller's handler.
            Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(gswin32cFilePath, szArgsGhostScript) { UseShellExecute = false, WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden, CreateNoWindow = true });
            // The wait has no time limit, so the run continues only after Ghostscript has exited.
            process.WaitForExit();

            if (strArgArg.GetCoalaEnDevFrm())
            {
                ClassesDAO.CopyLibraries.logErreur("VB-PS2PDF", szLogFileName, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            }
            // A short pause after the process exits gives the output file time to be released
            // before it is merged.
            System.Threading.Thread.Sleep(200);

            return pdfFile;
        }

        #endregion
    }
}
