/*
 * Fills bookmarks, tables and merge fields in an Open XML Word quote document (docXml) with text
 * runs, table rows and Wingdings symbols. Every call works on one StruDatasDevisWord passed by
 * ref, which carries the shared state between calls. Lookups store the current bookmark, its
 * paragraph, cell, row and table, and the font settings found. Later writers read those fields, so
 * a lookup must run before the write that depends on it. Most methods catch their own exceptions
 * and pass them to EcrireLigneInErreursDevisLMLog, which appends a tab-separated line to
 * ErreurDevisLM.log and can mark the shared error struct as failed.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;

namespace BillingDAO.DevisWord
{
    public class DevisWord02
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { set; get; }
        /// <summary>
        /// Supplies the null tests, string, date, folder and error-formatting helpers used
        /// throughout the methods below.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { set; get; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { set; get; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { set; get; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { set; get; }

        /// <summary>
        /// Keeps the two shared library objects and builds three helper objects from them for this
        /// instance.
        /// </summary>
        public DevisWord02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Appends one tab-separated line (date, time, user id, server, then optional type, message
        /// and exception details) to ErreurDevisLM.log in the configured folder. When
        /// bErreurStopTraitementArg is true it also writes the type and message into
        /// strErrConvertPdfArg and clears bOk. This happens whether or not the log write succeeded,
        /// so the caller still learns of the error. For example, type "Erreur" with message "x"
        /// gives szErrorInFunction "Erreur x".
        /// </summary>
        public void EcrireLigneInErreursDevisLMLog(Exception ex, ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref BillingDAO.ConstantsTypes.StruErrConvertPdf strErrConvertPdfArg, string szTypeErreurArg, string szErreurArg, bool bErreurStopTraitementArg)
        {
            string szNomFichier;
            string szInfosAEcrire;
            // Works on a local copy so the development fallback below never changes the path
            // stored in the struct.
            string szPathForErreursLog = strErrConvertPdfArg.szPathForErreursLog;

            try
            {
                // Si pas de variable spécifique pou le path du fichier log...
                if (szPathForErreursLog == "" && strArgArg.GetCoalaEnDevFrm())
                {
                    // An empty path is replaced by the application folder only when
                    // GetCoalaEnDevFrm is true. Otherwise the path stays empty and no file is
                    // written, but the stop flag below is still applied.
                    szPathForErreursLog = AppDomain.CurrentDomain.BaseDirectory;
                }

                if (szPathForErreursLog != "")
                {
                    // S'il n'existe pas on le crée...
                    if (!System.IO.Directory.Exists(szPathForErreursLog))
                    {
                        // Creates the folder first, because opening a file in a folder that does
                        // not exist would throw and the line would be lost.
                        ClassesDAO.CopyLibraries.CreerRepertoire(szPathForErreursLog);
                    }

                    // Ajoute l'antibarre s'il n'y est pas déjà
                    szPathForErreursLog = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathForErreursLog);
                    // szRajouteAntiBarre makes sure a separator sits between the folder and the
                    // fixed file name.
                    szNomFichier = szPathForErreursLog + "ErreurDevisLM.log";

                    int lFichierErreurLigneCommande;

                    // FreeFile returns a VB file number not in use; the same number must be passed
                    // to PrintLine and FileClose below.
                    lFichierErreurLigneCommande = Microsoft.VisualBasic.FileSystem.FreeFile();

                    // Ouverture du fichier en mode Append, ça evite d'avoir un : System.UnauthorizedAccessException: Accès refusé. lorsque le fichier Etat.log est protégé en écriture  
                    Microsoft.VisualBasic.FileSystem.FileOpen(lFichierErreurLigneCommande, szNomFichier, Microsoft.VisualBasic.OpenMode.Append, OpenAccess.Default, OpenShare.Default, -1);

                    // The first columns are always present, in the order date, time, user id and
                    // server. Each ends with a tab except the server.
                    szInfosAEcrire = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour()) + "\t";


                    szInfosAEcrire = szInfosAEcrire + ClassesDAO.Library.szRenvoieHeurePourExport(ClassesDAO.CopyLibrary.vHeureCourante()) + "\t";

                    szInfosAEcrire = szInfosAEcrire + ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()) + "\t";

                    // No tab follows the server, so each optional column below adds its own
                    // leading tab, e.g. "date\ttime\tuser\tserver\tErreur\tmessage".
                    szInfosAEcrire += ClassesDAO.CopyLibrary.szNullVide(strArgArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);

                    // An empty or null type is skipped entirely rather than written as an empty
                    // column, so later columns shift one place left in that case.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szTypeErreurArg)) > 0)
                    {
                        szInfosAEcrire = szInfosAEcrire + "\t" + szTypeErreurArg;
                    }

                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szErreurArg)) > 0)
                    {
                        szInfosAEcrire = szInfosAEcrire + "\t" + szErreurArg;
                    }


                    // Exception details are added only for a non-null exception: its message, its
                    // stack trace (null written as empty) and the method that threw, when that
                    // method is known.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(ex))
                    {
                        szInfosAEcrire = szInfosAEcrire + "\t" + ex.Message;
                        szInfosAEcrire = szInfosAEcrire + "\t" + ClassesDAO.CopyLibrary.szNullVide(ex.StackTrace);
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(ex.TargetSite))
                        {
                            szInfosAEcrire = szInfosAEcrire + "\t" + ClassesDAO.CopyLibrary.szNullVide(ex.TargetSite.ToString());
                        }
                    }

                    // PrintLine writes the text plus a line terminator, so each call adds exactly
                    // one log line.
                    Microsoft.VisualBasic.FileSystem.PrintLine(lFichierErreurLigneCommande, szInfosAEcrire);//222_2416 Rem Pour finir Ajoute la ligne dans le fichier
                    Microsoft.VisualBasic.FileSystem.FileClose(lFichierErreurLigneCommande);//222_2417 Rem ferme le fichier
                }

                // Error state is set only when the caller asks for the work to stop; a
                // logging-only call leaves bOk as it was.
                if (bErreurStopTraitementArg)
                {
                    strErrConvertPdfArg.szErrorInFunction = szTypeErreurArg + Strings.Space(1) + szErreurArg;
                    strErrConvertPdfArg.bOk = false;
                }
            }
            catch
            {
                // Any failure while writing the log is swallowed here, but the stop flag is still
                // honoured so the error reaches the caller through bOk.
                if (bErreurStopTraitementArg)
                {
                    strErrConvertPdfArg.szErrorInFunction = szTypeErreurArg + Strings.Space(1) + szErreurArg;
                    strErrConvertPdfArg.bOk = false;
                }
            }
        }

        /// <summary>
        /// Clears the current content of the bookmark held in curBookMark. It removes each
        /// following sibling inside the same parent until it reaches a BookmarkEnd. For example,
        /// start, run "old", run "x", end becomes start, end. If no BookmarkEnd exists in that
        /// parent, every later sibling in it is removed. Elements in other paragraphs are never
        /// touched.
        /// </summary>
        public void RemoveNextSiblingBookmarkBoucleInDocXml(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;

            DocumentFormat.OpenXml.OpenXmlElement sibling;
            DocumentFormat.OpenXml.OpenXmlElement nextSibling;

            try
            {
                sibling = strDatasDevisWordArg.curBookMark.NextSibling();
                // The loop stops at the first BookmarkEnd of any id, not only the one paired with
                // this start, and also at the end of the parent's children.
                while (!ClassesDAO.CopyLibrary.bTesteIsNull(sibling) && !(sibling is Wordprocessing.BookmarkEnd))
                {
                    // The next sibling is read before Remove, because a removed element is
                    // detached from its parent and can no longer lead to its old neighbour.
                    nextSibling = sibling.NextSibling();
                    sibling.Remove();
                    sibling = nextSibling;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RemoveNextSiblingBookmarkBoucleInDocXml");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Replaces the content of curBookMark with one run holding objectArg as text. A null value
        /// gives a run with empty text, which still clears the old content. Non-string values are
        /// written through Convert.ToString without filtering.
        /// </summary>
        private void RensOneBookmarkBoucleInDocXml(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, object objectArg)
        {
            string szErr;

            try
            {

                // The old content must be cleared before inserting; otherwise the new run would
                // sit in front of the previous value and both would show.
                RemoveNextSiblingBookmarkBoucleInDocXml(ref strDatasDevisWordArg);

                if (ClassesDAO.CopyLibrary.bTesteIsNull(objectArg))
                {
                    strDatasDevisWordArg.curBookMark.Parent.InsertAfter(new Wordprocessing.Run(new Wordprocessing.Text("")), strDatasDevisWordArg.curBookMark);
                }
                else
                {
                    if (objectArg is string)
                    {
                        objectArg = Regex.Replace(Convert.ToString(objectArg), "[^\\u0009\\u000A\\u000D\\u0020-\\uD7FF\\uE000-\\uFFFD]", "");
                    }
                    // The run is placed right after the bookmark start in the same parent, which
                    // puts it between the start and its end.
                    strDatasDevisWordArg.curBookMark.Parent.InsertAfter(new Wordprocessing.Run(new Wordprocessing.Text(Convert.ToString(objectArg))), strDatasDevisWordArg.curBookMark);
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RensOneBookmarkBoucleInDocXml");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Finds a BookmarkStart by name in the main document part. It walks the starts in document
        /// order and compares names case-insensitively, so with duplicate names the first one wins.
        /// On success curBookMark holds the match and bBookMarkExists is true. On failure
        /// curBookMark is left on the last bookmark visited, or unchanged if there are none, so
        /// callers must test bBookMarkExists before using it.
        /// </summary>
        public void RechOneBookMarkToDocWordPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szNameBookMarkArg)
        {
            string szErr;

            try
            {
                strDatasDevisWordArg.bBookMarkExists = false;

                foreach (Wordprocessing.BookmarkStart bm in strDatasDevisWordArg.docXml.MainDocumentPart.RootElement.Descendants<Wordprocessing.BookmarkStart>())
                {
                    strDatasDevisWordArg.curBookMark = bm;

                    // Both sides are upper-cased, so "Client" and "CLIENT" match.
                    if (Strings.UCase(strDatasDevisWordArg.curBookMark.Name) == Strings.UCase(szNameBookMarkArg))
                    {
                        strDatasDevisWordArg.bBookMarkExists = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechOneBookMarkToDocWordPresentationDevis") + Strings.Space(1) + szNameBookMarkArg;
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Looks up a bookmark by name and fills it with objectArg. A missing bookmark is not an
        /// error: nothing is written and nothing is logged.
        /// </summary>
        public void RensOneBookMarkToDocWordPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szNameBookMarkArg, object objectArg)
        {
            string szErr;

            try
            {
                strDatasDevisWordArg.bBookMarkExists = false;

                RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, szNameBookMarkArg);

                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    RensOneBookmarkBoucleInDocXml(ref strDatasDevisWordArg, objectArg);
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RensOneBookMarkToDocWordPresentationDevis") + Strings.Space(1) + szNameBookMarkArg;
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Locates the table row that holds a bookmark, walking up from the bookmark start through
        /// paragraph, table cell, row and table, and storing each in the struct. bNewRowExists
        /// becomes true only when the whole chain was found. A parent of the wrong type makes the
        /// cast throw; for example, a bookmark in a body paragraph has Body as parent, which cannot
        /// be cast to TableCell. That exception is caught and ends with bNewRowExists false.
        /// </summary>
        public void RechTableRowOneLinePrestationToDocWordPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szBookMarkArg)
        {
            try
            {
                strDatasDevisWordArg.bNewRowExists = false;

                RechOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, szBookMarkArg);

                if (strDatasDevisWordArg.bBookMarkExists)
                {
                    strDatasDevisWordArg.par = (Wordprocessing.Paragraph)strDatasDevisWordArg.curBookMark.Parent;

                    strDatasDevisWordArg.tc = (Wordprocessing.TableCell)strDatasDevisWordArg.par.Parent;

                    // This test only covers a missing parent; a parent of another type has already
                    // thrown at the cast above.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.tc))
                    {
                        strDatasDevisWordArg.tr = (Wordprocessing.TableRow)strDatasDevisWordArg.tc.Parent;

                        strDatasDevisWordArg.t = (Wordprocessing.Table)strDatasDevisWordArg.tr.Parent;

                        strDatasDevisWordArg.bNewRowExists = true;
                    }
                }
            }
            catch (Exception ex)
            {
                strDatasDevisWordArg.bNewRowExists = false;
                // Unlike the other methods, this error is shown in a dialog and written to the
                // local error log, and strErrConvertPdf is left unchanged.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechTableRowOneLinePrestationToDocWordPresentationDevis", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes a Wingdings symbol into the cell at zero-based index lIndexColumnArg of the
        /// current row tr: one character code for true, another for false. An index past the last
        /// cell finds no cell, so nothing is written and no error is raised.
        /// </summary>
        public void AddCheckBoxTrueFalseOneLinePrestationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int lIndexColumnArg, bool bValueArg)
        {
            string szErr;
            Wordprocessing.TableCell cell;
            int lCpteurColumn;
            try
            {
                cell = null;

                lCpteurColumn = 0;
                // Counts cells from 0, so index 2 selects the third TableCell child of the row.
                foreach (Wordprocessing.TableCell tace in strDatasDevisWordArg.tr.Elements<Wordprocessing.TableCell>())
                {
                    if (lCpteurColumn == lIndexColumnArg)
                    {
                        cell = tace;
                        break;
                    }
                    lCpteurColumn += 1;
                }

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(cell))
                {
                    Wordprocessing.SymbolChar sch = new DocumentFormat.OpenXml.Wordprocessing.SymbolChar();
                    Wordprocessing.RunProperties rPr1 = new Wordprocessing.RunProperties();
                    Wordprocessing.FontSize fs1 = new DocumentFormat.OpenXml.Wordprocessing.FontSize();
                    Wordprocessing.Run run1 = new Wordprocessing.Run();

                    sch.Font = "Wingdings";
                    // Uses the size read from the template cell by
                    // RechSetFontSizeOfCellCheckBoxPresentationDevis when there is one.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.fsForCheckBox))
                    {
                        fs1.Val = strDatasDevisWordArg.fsForCheckBox.Val;
                    }
                    else
                    {
                        // FontSize values are in half-points, so this default gives 10 pt.
                        fs1.Val = "20";
                    }

                    if (bValueArg)
                    {
                        sch.Char = "F0FE";
                    }
                    else
                    {
                        sch.Char = "F0A8";
                    }

                    // Order matters inside a run: the run properties must come before the content,
                    // here the symbol.
                    rPr1.Append(fs1);
                    run1.Append(rPr1);
                    run1.Append(sch);

                    // Only the cell's first paragraph receives the symbol; one is created if the
                    // cell has none.
                    var par = cell.Elements<Wordprocessing.Paragraph>().FirstOrDefault();
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(par))
                    {
                        par = new Wordprocessing.Paragraph();
                        cell.AppendChild(par);
                    }

                    // Removes only Run children, so paragraph properties and any bookmark markers
                    // in the paragraph remain. The symbol becomes the paragraph's only run.
                    par.RemoveAllChildren<Wordprocessing.Run>();

                    par.AppendChild<Wordprocessing.Run>(run1);
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddCheckBoxTrueFalseOneLinePrestationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Deletes the whole run that contains the given field character, with all of that run's
        /// content; a null element is ignored. If the parent is not a Run, the cast throws and the
        /// error is logged.
        /// </summary>
        private void DeleteFieldChar(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, ref OpenXmlElement fldCharStart)
        {
            string szErr;
            try
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(fldCharStart))
                {
                    Wordprocessing.Run rFldCharStart = (Wordprocessing.Run)fldCharStart.Parent;
                    rFldCharStart.RemoveAllChildren();
                    rFldCharStart.Remove();
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "DeleteFieldChar");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }

        }

        /// <summary>
        /// Inserts a paragraph holding szValueArg below a merged field whose number is
        /// lNoMergedField (1-based). When lNoClientAssocie is 2, it walks up from elemArg to the
        /// enclosing paragraph and records whether one was found. On later passes it reuses the
        /// paragraph inserted last time for that field number, so values stack in call order. For
        /// example, "A" then "B" below paragraph P gives P, A, B. Each inserted paragraph is stored
        /// as the anchor for the next pass.
        /// </summary>
        private void RechParagraphForMergedFieldInDocXml(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szValueArg, OpenXmlElement elemArg, ref Wordprocessing.Paragraph parToAddArg)
        {
            string szErr;

            try
            {
                Wordprocessing.Paragraph parBase = null;
                if (strDatasDevisWordArg.lNoClientAssocie == 2)
                {
                    // Climbs the parent chain until a Paragraph is found; if none exists up to the
                    // root, parBase stays null.
                    OpenXmlElement elemEnCours = elemArg;
                    while (!ClassesDAO.CopyLibrary.bTesteIsNull(elemEnCours))
                    {
                        if (elemEnCours is Wordprocessing.Paragraph)
                        {
                            parBase = (Wordprocessing.Paragraph)elemEnCours;
                            elemEnCours = null;
                        }
                        else
                        {
                            elemEnCours = elemEnCours.Parent;
                        }
                    }

                    // Appends lNoMergedField entries on each call: one for the first matching
                    // field, two for the second, and so on. This guarantees that index
                    // lNoMergedField - 1 exists; the lists keep growing across calls.
                    for (int k = 0; k < strDatasDevisWordArg.lNoMergedField; k++)
                    {
                        strDatasDevisWordArg.parToAddMergedFields.Add(null);
                        strDatasDevisWordArg.bParToAddMergedFieldsIsNull.Add(false);
                    }
                    // Records whether this field lacked an enclosing paragraph, so later passes
                    // skip it instead of using a null anchor.
                    strDatasDevisWordArg.bParToAddMergedFieldsIsNull[strDatasDevisWordArg.lNoMergedField - 1] = ClassesDAO.CopyLibrary.bTesteIsNull(parBase);
                }
                else if(!strDatasDevisWordArg.bParToAddMergedFieldsIsNull[strDatasDevisWordArg.lNoMergedField - 1])
                {
                    parBase = strDatasDevisWordArg.parToAddMergedFields[strDatasDevisWordArg.lNoMergedField - 1];
                }
                else
                {
                    parBase = null;
                }

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(parBase))
                {

                    Wordprocessing.Paragraph parCrLf = new Wordprocessing.Paragraph();

                    // The run takes its size and font from the paragraph that holds the current
                    // bookmark, not from the merged field's paragraph.
                    CreateRunForCurrentBookMarkCrLfInDocXml(ref strDatasDevisWordArg, szValueArg);

                    parCrLf.RemoveAllChildren<Wordprocessing.Run>();

                    parCrLf.AppendChild<Wordprocessing.Run>(strDatasDevisWordArg.runToAdd);

                    // The new paragraph becomes a sibling right after parBase, outside any table
                    // cell structure that parBase may belong to.
                    parBase.InsertAfterSelf(parCrLf);

                    // The stored anchor moves to the new paragraph, so the next value for this
                    // field goes below it rather than directly below the field.
                    strDatasDevisWordArg.parToAddMergedFields[strDatasDevisWordArg.lNoMergedField - 1] = parCrLf;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechParagraphForMergedFieldInDocXml");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }
        
        /// <summary>
        /// Scans every FieldChar in the document to find complex fields whose code, trimmed and
        /// compared case-insensitively, equals szCurrentBookMark. Each match gets the next number
        /// in lNoMergedField and receives szValueArg below it through
        /// RechParagraphForMergedFieldInDocXml. Numbering restarts at 0 on each call, and the
        /// inserted paragraphs hold only text runs, so a given field keeps the same number on every
        /// pass. This method has no catch of its own; exceptions reach its caller's handler.
        /// </summary>
        private void AddParagraphToMergedFieldAfterBookMarkPrestationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szValueArg, ref Wordprocessing.Paragraph parToAddArg)
        {
            string szErr;

            bool bFieldTrouve = false;
            Wordprocessing.FieldChar fldCharStart = null;
            Wordprocessing.FieldChar fldCharEnd = null;
            Wordprocessing.FieldChar fldCharSeparate = null;
            Wordprocessing.FieldCode fldCode = null;
            strDatasDevisWordArg.lNoMergedField = 0;
            foreach (Wordprocessing.FieldChar fldCharOne in strDatasDevisWordArg.docXml.MainDocumentPart.RootElement.Descendants<Wordprocessing.FieldChar>())
            {
                strDatasDevisWordArg.fldChar = fldCharOne;

                // szErr is reused here to hold the field character's type as text, compared with
                // the XML values begin, end and separate.
                szErr = (strDatasDevisWordArg.fldChar.FieldCharType).ToString();

                switch (szErr)
                {
                    // A new begin discards whatever was gathered for the previous field, including
                    // an unmatched one.
                    case "begin":
                        fldCharEnd = null;
                        fldCharSeparate = null;
                        bFieldTrouve = false;
                        fldCharStart = strDatasDevisWordArg.fldChar;
                        // The code is first sought in the begin's own run; only when that run has
                        // none is the next sibling run checked.
                        fldCode = fldCharStart.Parent.Descendants<Wordprocessing.FieldCode>().FirstOrDefault();
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(fldCode))
                        {
                            fldCode = ((OpenXmlElement)fldCharStart.Parent.NextSibling<Wordprocessing.Run>()).Descendants<Wordprocessing.FieldCode>().FirstOrDefault();
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(fldCode))
                            {
                                // A match is tested only on the next-run path, so a field whose
                                // code sits in the same run as its begin is never counted.
                                if (Strings.UCase(Strings.Trim(fldCode.InnerText)) == Strings.UCase(strDatasDevisWordArg.szCurrentBookMark))
                                {
                                    bFieldTrouve = true;
                                    strDatasDevisWordArg.lNoMergedField += 1;
                                }
                            }
                        }

                        break;

                    case "end":
                        fldCharEnd = strDatasDevisWordArg.fldChar;
                        break;

                    case "separate":
                        fldCharSeparate = strDatasDevisWordArg.fldChar;
                        break;
                }

                // Acts once a begin and an end have both been seen. For a matched field this is at
                // its end character; the references are then cleared so the same field is not
                // handled twice.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(fldCharStart) && !ClassesDAO.CopyLibrary.bTesteIsNull(fldCharEnd))
                {
                    if (bFieldTrouve)
                    {
                        // The separate's run is preferred as the starting point for finding the
                        // paragraph; the code's run is used when the field has no separate.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(fldCharSeparate))
                        {
                            RechParagraphForMergedFieldInDocXml(ref strDatasDevisWordArg, szValueArg, fldCharSeparate.Parent, ref parToAddArg);
                        }
                        else
                        {
                            RechParagraphForMergedFieldInDocXml(ref strDatasDevisWordArg, szValueArg, fldCode.Parent, ref parToAddArg);
                        }

                        fldCharStart = null;
                        fldCharEnd = null;
                        fldCharSeparate = null;
                        fldCode = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new run with szValueArg and stores it in runToAdd, replacing the previous one.
        /// The caller must insert it before calling again. Size and ASCII font are copied from
        /// fsForParagraphCurrBookMark and rfForParagraphCurrBookMark when set; other font slots are
        /// not copied.
        /// </summary>
        private void CreateRunForCurrentBookMarkCrLfInDocXml(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szValueArg)
        {
            string szErr;
            try
            {
                Wordprocessing.RunProperties runProperties = new Wordprocessing.RunProperties();
                Wordprocessing.FontSize fontSize = new Wordprocessing.FontSize();
                Wordprocessing.RunFonts runFonts = new Wordprocessing.RunFonts();
                Wordprocessing.Text myText = new Wordprocessing.Text(szValueArg);

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.fsForParagraphCurrBookMark))
                {
                    // The value is copied into a new FontSize rather than appending the stored
                    // element, because an Open XML element can belong to only one parent.
                    fontSize.Val = strDatasDevisWordArg.fsForParagraphCurrBookMark.Val;
                    runProperties.Append(fontSize);
                }
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.rfForParagraphCurrBookMark))
                {
                    runFonts.Ascii = strDatasDevisWordArg.rfForParagraphCurrBookMark.Ascii;
                    runProperties.Append(runFonts);
                }

                strDatasDevisWordArg.runToAdd = new Wordprocessing.Run();
                strDatasDevisWordArg.runToAdd.Append(runProperties);
                strDatasDevisWordArg.runToAdd.Append(myText);
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "CreateRunForCurrentBookMarkCrLfInDocXml");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Writes one value for the current bookmark, chosen by lNoClientAssocie. With 1, it reads
        /// the bookmark paragraph's font, clears the bookmark and puts the run inline. With 2, a
        /// new paragraph goes right after the bookmark's own paragraph. With other values, it goes
        /// after parToAdd, the paragraph added last. For example, "X", "Y", "Z" with 1, 2, 3 give
        /// the inline "X", then paragraphs "Y" and "Z" below. Each paragraph case also copies the
        /// value under matching merged fields.
        /// </summary>
        public void AddParagraphTextAfterBookMarkPrestationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szValueArg)
        {
            string szErr;

            try
            {
                // Fonts are read only on the first value. Later values reuse
                // fsForParagraphCurrBookMark and rfForParagraphCurrBookMark from that pass, so all
                // lines share the bookmark paragraph's look.
                if (strDatasDevisWordArg.lNoClientAssocie == 1)
                {
                    RechSetFontSizeForParagraphCurrBookMarkPresentationDevis(ref strDatasDevisWordArg);
                }

                CreateRunForCurrentBookMarkCrLfInDocXml(ref strDatasDevisWordArg, szValueArg);

                if (strDatasDevisWordArg.lNoClientAssocie == 1)
                {
                    RemoveNextSiblingBookmarkBoucleInDocXml(ref strDatasDevisWordArg);
                    // Same placement as RensOneBookmarkBoucleInDocXml: between the bookmark start
                    // and its end, after the old content was removed.
                    strDatasDevisWordArg.curBookMark.Parent.InsertAfter(strDatasDevisWordArg.runToAdd, strDatasDevisWordArg.curBookMark);
                }
                else
                {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.curBookMark.Parent))
                    {
                        OpenXmlElement parent;
                        Wordprocessing.Paragraph paragrapheCrLf = new Wordprocessing.Paragraph();

                        paragrapheCrLf.RemoveAllChildren<Wordprocessing.Run>();

                        paragrapheCrLf.AppendChild<Wordprocessing.Run>(strDatasDevisWordArg.runToAdd);

                        if (strDatasDevisWordArg.lNoClientAssocie == 2)
                        {
                            parent = strDatasDevisWordArg.curBookMark.Parent;
                            if(parent is Wordprocessing.Paragraph)
                            {
                                ((Wordprocessing.Paragraph)parent).InsertAfterSelf(paragrapheCrLf);
                            }
                        }
                        else
                        {
                            // parToAdd must hold the paragraph inserted on the previous pass,
                            // which links this line below it.
                            strDatasDevisWordArg.parToAdd.InsertAfterSelf(paragrapheCrLf);
                        }

                        // The new paragraph becomes the anchor for the next value in the chain.
                        strDatasDevisWordArg.parToAdd = paragrapheCrLf;
                        // Runs after the body insertion, so each value appears both below the
                        // bookmark and below each merged field with the same name.
                        AddParagraphToMergedFieldAfterBookMarkPrestationDevis(ref strDatasDevisWordArg, szValueArg, ref paragrapheCrLf);
                    }
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddParagraphTextAfterBookMarkPrestationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Writes szValueArg into the cell at zero-based index lIndexColumnArg of the current row.
        /// Column 0 uses strDatasDevisWordArg.cell, set by
        /// AddNewRowAndRechCellOneLinePrestationDevis; if that is null, nothing at all is written.
        /// Every column uses the prestation label font (fsForLibellePrestation and
        /// rfForLibellePrestation). An index past the last cell leaves par null, so the run removal
        /// throws and the error is logged with bOk set to false.
        /// </summary>
        public void AddTableCellTextOneLinePrestationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int lIndexColumnArg, string szValueArg)
        {
            string szErr;
            Wordprocessing.TableCell cell;
            int lCpteurColumn;
            try
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.cell))
                {
                    Wordprocessing.Text myText = new Wordprocessing.Text(szValueArg);
                    Wordprocessing.RunProperties runProperties = new Wordprocessing.RunProperties();
                    Wordprocessing.FontSize fontSize = new Wordprocessing.FontSize();
                    Wordprocessing.RunFonts runFonts = new Wordprocessing.RunFonts();
                    Wordprocessing.Run myRun = new Wordprocessing.Run();

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.fsForLibellePrestation))
                    {
                        fontSize.Val = strDatasDevisWordArg.fsForLibellePrestation.Val;
                        runProperties.Append(fontSize);
                    }
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.rfForLibellePrestation))
                    {
                        runFonts.Ascii = strDatasDevisWordArg.rfForLibellePrestation.Ascii;
                        runProperties.Append(runFonts);
                    }

                    myRun.Append(runProperties);
                    myRun.Append(myText);

                    Wordprocessing.Paragraph par = null;

                    // Column 0 is taken directly from the stored first cell; other columns are
                    // found by counting the row's cells from 0.
                    if (lIndexColumnArg == 0)
                    {
                        par = strDatasDevisWordArg.cell.Elements<Wordprocessing.Paragraph>().FirstOrDefault();

                        if(ClassesDAO.CopyLibrary.bTesteIsNull(par))
                        {
                            par = new Wordprocessing.Paragraph();
                            strDatasDevisWordArg.cell.AppendChild(par);
                        }
                    }
                    else
                    {
                        cell = null;

                        lCpteurColumn = 0;
                        foreach (Wordprocessing.TableCell tace in strDatasDevisWordArg.tr.Elements<Wordprocessing.TableCell>())
                        {
                            if (lCpteurColumn == lIndexColumnArg)
                            {
                                cell = tace;
                                break;
                            }
                            lCpteurColumn += 1;
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(cell))
                        {
                            par = cell.Elements<Wordprocessing.Paragraph>().FirstOrDefault();
                            if (ClassesDAO.CopyLibrary.bTesteIsNull(par))
                            {
                                par = new Wordprocessing.Paragraph();
                                cell.AppendChild(par);
                            }
                        }
                    }

                    // Replaces all runs of the first paragraph, so the value cloned from the
                    // previous line disappears while paragraph properties stay.
                    par.RemoveAllChildren<Wordprocessing.Run>();

                    par.AppendChild<Wordprocessing.Run>(myRun);

                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddTableCellTextOneLinePrestationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Prepares the row for the next quote line. When lCpteurLineInTableCell is 0, the template
        /// row found by RechTableRowOneLinePrestationToDocWordPresentationDevis is filled as is.
        /// Otherwise a new row is built from clones of the current row's cells, inserted just after
        /// it, and made current. This method never changes lCpteurLineInTableCell. At the end, cell
        /// and tace point to the first cell of the current row.
        /// </summary>
        public void AddNewRowAndRechCellOneLinePrestationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;
            Wordprocessing.TableRow tr;

            try
            {
                if (strDatasDevisWordArg.lCpteurLineInTableCell > 0)
                {
                    tr = new Wordprocessing.TableRow();

                    // The clone source is the current tr, which after the first added line is the
                    // previous line's row. Columns not rewritten therefore keep the previous
                    // line's values.
                    foreach (Wordprocessing.TableCell tace in strDatasDevisWordArg.tr.Elements<Wordprocessing.TableCell>())
                    {
                        Wordprocessing.TableCell cell = new Wordprocessing.TableCell();

                        strDatasDevisWordArg.tace = tace;

                        var par = cell.Elements<Wordprocessing.Paragraph>().FirstOrDefault();
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(par))
                        {
                            par = new Wordprocessing.Paragraph();
                            cell.AppendChild(par);
                        }

                        // The deep clone copies the cell's properties and content. Only TableCell
                        // children are copied, so row properties such as height are not carried
                        // into the new row.
                        cell = (Wordprocessing.TableCell)strDatasDevisWordArg.tace.Clone();

                        tr.Append(cell);
                    }

                    // The new row is inserted directly after the current one, so lines appear in
                    // call order below the template.
                    strDatasDevisWordArg.t.InsertAfter(tr, strDatasDevisWordArg.tr);
                    strDatasDevisWordArg.tr = tr;
                }

                // Only the first cell is needed, so the loop stops after one pass; a row with no
                // cells leaves cell and tace unchanged.
                foreach (Wordprocessing.TableCell tace in strDatasDevisWordArg.tr.Elements<Wordprocessing.TableCell>())
                {
                    strDatasDevisWordArg.tace = tace;
                    strDatasDevisWordArg.cell = strDatasDevisWordArg.tace;
                    break;
                }

            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddNewRowAndRechCellOneLinePrestationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Rech de la police a utilisé pour un paragraph d'un contenu de cellule
        /// </summary>
        private void RechFontSizeOfOneParagraphCurrBookMarkPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, Wordprocessing.Paragraph parArg)
        {
            string szErr;

            try
            {
                // Reads size and fonts from the paragraph mark's run properties (pPr/rPr), the
                // formatting of the mark itself, not of its text runs. When several are present,
                // the last one wins. Clones are stored so the values stay available even if the
                // template paragraph is later changed or removed.
                strDatasDevisWordArg.bFontSizeExists = false;
                strDatasDevisWordArg.bRunFontsExists = false;
                // Flags are reset but fsRech and rfRech are not. A paragraph without these
                // properties leaves the older elements in place while the flags report false, so
                // callers must read the flags.
                foreach (Wordprocessing.ParagraphProperties parMem in parArg.Elements<Wordprocessing.ParagraphProperties>())
                {
                    foreach (Wordprocessing.ParagraphMarkRunProperties parMarkRunMem in parMem.Elements<Wordprocessing.ParagraphMarkRunProperties>())
                    {
                        foreach (Wordprocessing.FontSize fsMem in parMarkRunMem.Elements<Wordprocessing.FontSize>())
                        {
                            strDatasDevisWordArg.fsRech = (Wordprocessing.FontSize)fsMem.Clone();
                            strDatasDevisWordArg.bFontSizeExists = true;
                        }

                        foreach (Wordprocessing.RunFonts rfMem in parMarkRunMem.Elements<Wordprocessing.RunFonts>())
                        {
                            strDatasDevisWordArg.rfRech = (Wordprocessing.RunFonts)rfMem.Clone();
                            strDatasDevisWordArg.bRunFontsExists = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFontSizeOfOneParagraphCurrBookMarkPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Reads the font of the paragraph that directly contains curBookMark. A bookmark whose
        /// parent is not a Paragraph leaves both flags false.
        /// </summary>
        private void RechFontSizeOfParagraphCurrBookMarkPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;

            OpenXmlElement elemEnCours;

            // The flags are cleared before the try, so even a failed lookup reports that no font
            // was found.
            strDatasDevisWordArg.bFontSizeExists = false;
            strDatasDevisWordArg.bRunFontsExists = false;

            try
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.curBookMark.Parent))
                {
                    Wordprocessing.Paragraph par;

                    elemEnCours = strDatasDevisWordArg.curBookMark.Parent;

                    if (elemEnCours is Wordprocessing.Paragraph)
                    {
                        par = (Wordprocessing.Paragraph)elemEnCours;

                        RechFontSizeOfOneParagraphCurrBookMarkPresentationDevis(ref strDatasDevisWordArg, par);

                    }
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFontSizeOfParagraphCurrBookMarkPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }

        }

        /// <summary>
        /// Turns the lookup result into fsForParagraphCurrBookMark and rfForParagraphCurrBookMark,
        /// which CreateRunForCurrentBookMarkCrLfInDocXml uses. Each is set to null when not found,
        /// so no value from an earlier bookmark carries over.
        /// </summary>
        public void RechSetFontSizeForParagraphCurrBookMarkPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;
            try
            {
                RechFontSizeOfParagraphCurrBookMarkPresentationDevis(ref strDatasDevisWordArg);

                if (strDatasDevisWordArg.bFontSizeExists)
                {
                    strDatasDevisWordArg.fsForParagraphCurrBookMark = strDatasDevisWordArg.fsRech;
                }
                else
                {
                    strDatasDevisWordArg.fsForParagraphCurrBookMark = null;
                }

                if (strDatasDevisWordArg.bRunFontsExists)
                {
                    strDatasDevisWordArg.rfForParagraphCurrBookMark = strDatasDevisWordArg.rfRech;
                }
                else
                {
                    strDatasDevisWordArg.rfForParagraphCurrBookMark = null;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechSetFontSizeForParagraphCurrBookMarkPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Rech de la police a utilisé pour les paragraphs d'une cellule par sa position
        /// </summary>
        public void RechFontSizeOfCellParagraphPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int lColumnArg)
        {
            string szErr;

            try
            {
                // Clears the flags once, but the per-paragraph reader clears them again for each
                // paragraph.
                strDatasDevisWordArg.bFontSizeExists = false;
                strDatasDevisWordArg.bRunFontsExists = false;
                // Counts the row's cells from 0 and reads every paragraph of the matching cell.
                // The flags therefore reflect only the last paragraph. If that one has no size,
                // bFontSizeExists ends false even if an earlier paragraph had one.
                int lCpteurColumn = 0;
                foreach (Wordprocessing.TableCell tace in strDatasDevisWordArg.tr.Elements<Wordprocessing.TableCell>())
                {
                    if (lCpteurColumn == lColumnArg)
                    {
                        foreach (Wordprocessing.Paragraph par in tace.Elements<Wordprocessing.Paragraph>())
                        {
                            RechFontSizeOfOneParagraphCurrBookMarkPresentationDevis(ref strDatasDevisWordArg, par);
                        }
                    }
                    lCpteurColumn += 1;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFontSizeOfCellParagraphPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Takes the font of column 1 of the current row and keeps it in fsForLibellePeriodicite
        /// and rfForLibellePeriodicite. Each is set to null when the cell's last paragraph defines
        /// none.
        /// </summary>
        public void RechSetFontSizeOfCellLibellePeriodicitePresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;
            try
            {
                RechFontSizeOfCellParagraphPresentationDevis(ref strDatasDevisWordArg, 1);

                if (strDatasDevisWordArg.bFontSizeExists)
                {
                    strDatasDevisWordArg.fsForLibellePeriodicite = strDatasDevisWordArg.fsRech;
                }
                else
                {
                    strDatasDevisWordArg.fsForLibellePeriodicite = null;
                }

                if (strDatasDevisWordArg.bRunFontsExists)
                {
                    strDatasDevisWordArg.rfForLibellePeriodicite = strDatasDevisWordArg.rfRech;
                }
                else
                {
                    strDatasDevisWordArg.rfForLibellePeriodicite = null;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechSetFontSizeOfCellLibellePeriodicitePresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Takes the font of column 0 of the current row for the prestation label.
        /// AddTableCellTextOneLinePrestationDevis applies it to every column it writes; null when
        /// absent.
        /// </summary>
        public void RechSetFontSizeOfCellLibellePrestationPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szErr;
            try
            {
                RechFontSizeOfCellParagraphPresentationDevis(ref strDatasDevisWordArg, 0);

                if (strDatasDevisWordArg.bFontSizeExists)
                {
                    strDatasDevisWordArg.fsForLibellePrestation = strDatasDevisWordArg.fsRech;
                }
                else
                {
                    strDatasDevisWordArg.fsForLibellePrestation = null;
                }

                if (strDatasDevisWordArg.bRunFontsExists)
                {
                    strDatasDevisWordArg.rfForLibellePrestation = strDatasDevisWordArg.rfRech;
                }
                else
                {
                    strDatasDevisWordArg.rfForLibellePrestation = null;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechSetFontSizeOfCellLibellePrestationPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

        /// <summary>
        /// Reads only the size from column lColumnArg into fsForCheckBox, which
        /// AddCheckBoxTrueFalseOneLinePrestationDevis uses. A null value makes that method fall
        /// back to size "20".
        /// </summary>
        public void RechSetFontSizeOfCellCheckBoxPresentationDevis(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int lColumnArg)
        {
            string szErr;
            try
            {
                RechFontSizeOfCellParagraphPresentationDevis(ref strDatasDevisWordArg, lColumnArg);

                if (strDatasDevisWordArg.bFontSizeExists)
                {
                    strDatasDevisWordArg.fsForCheckBox = strDatasDevisWordArg.fsRech;
                }
                else
                {
                    strDatasDevisWordArg.fsForCheckBox = null;
                }
            }
            catch (Exception ex)
            {
                szErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFontSizeOfCellCheckBoxPresentationDevis");
                EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErr, true);
            }
        }

    }
}
