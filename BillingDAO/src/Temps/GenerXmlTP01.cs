/*
 * Builds XML export files of time lines from either the SQL Server base or the local mdb, saves
 * them to disk, records each saved file in a tab-separated list file, and then flags the exported
 * rows. Each public entry point fills one StruXmlReadCmi with the file type, path type, window
 * dates, collaborator and flags, opens the base it needs, and calls BoucleGenererFichierXmlTP.
 * That loop opens a recordset from szRenvQryForGenerXmlTP, builds a header with
 * CreateDOMEnteteXmlTP, adds one LIGNE_PRODUCTION per record through the per-type handlers, and
 * saves through WriteDatasXmlInFileTP. FinDeGenerationFichiersXmlOneQry then reuses the update
 * filters stored while the query was built, so query building must come before flagging. All run
 * state is shared through that structure: the DOM nodes, the file counter, the list file number
 * and open flag, and rcdProXml01.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using System;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Instances keep no run state of their own beyond the two injected holders. Everything a run
    /// needs lives in the StruXmlReadCmi that each public entry point creates and passes through
    /// every private step.
    /// </summary>
    public class GenerXmlTP01
    {
        /// <summary>
        /// Supplies the user-interface and argument hooks used here: whether the main form can be
        /// shown, window titles, progress text, the filter settings read by
        /// LancerGenererFichierXmlTPForFacturationWithReadXmlArg, and the first constructor
        /// argument of each StruXmlReadCmi.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every helper library this class calls: string and date formatting, the
        /// XML element builders, database open and close helpers, configured folder paths and the
        /// error dialog. It is also passed to each StruXmlReadCmi and forwarding helper created
        /// here.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Both holders are stored as given, with no check. A null value only shows up on the first
        /// call that reaches into it.
        /// </summary>
        public GenerXmlTP01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Builds a generated name from the collaborator code, the current date and time, a suffix
        /// for the file type and the file counter, joined by dots. With code ABC, counter 3 and the
        /// ProdModif type, the result is ABC.&lt;date&gt;.&lt;time&gt;.pmd.3.xml, where date and
        /// time are whatever the CopyLibrary helpers return. A predefined name is passed back
        /// unchanged.
        /// </summary>
        public string szRenvFileNameXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRenvFileNameXmlTP = default;
            if (strXmlReadCmiArg.strXmlWriteTP.bFileNameXmlDefini == false)
            {
                // The code is not checked here, so an empty collaborator code gives a name that
                // starts with the dot.
                szRenvFileNameXmlTP = strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml;
                szRenvFileNameXmlTP += ".";
                szRenvFileNameXmlTP += ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + ".";
                // The time part comes from the Export02 variant of the hour formatter. This is a
                // different helper from the one that fills HEURE_CREATION in the header.
                szRenvFileNameXmlTP += ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(ClassesDAO.CopyLibrary.vHeureCourante()) + ".";
                // Only the four named file types get their own suffix. Any other value of
                // iTypeFileNameXmlTP, including one never set, falls to the default branch and
                // gets d.
                switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
                {
                    case (int)EnumFileNameXmlTP.VerrouTemporel:
                        {
                            szRenvFileNameXmlTP += "v";
                            break;
                        }

                    case (int)EnumFileNameXmlTP.Pmd:
                        {
                            szRenvFileNameXmlTP += "pmd";
                            break;
                        }

                    case (int)EnumFileNameXmlTP.ChgtMissionXml:
                        {
                            szRenvFileNameXmlTP += "au";
                            break;
                        }

                    case (int)EnumFileNameXmlTP.Maj:
                        {
                            szRenvFileNameXmlTP += "maj";
                            break;
                        }

                    default:
                        {
                            szRenvFileNameXmlTP += "d";
                            break;
                        }
                }

                szRenvFileNameXmlTP += ".";
                // lNbreFilesXml grows after every save. Two files written within the same second
                // therefore still get different names.
                szRenvFileNameXmlTP += Convert.ToString(strXmlReadCmiArg.strXmlWriteTP.lNbreFilesXml);
                szRenvFileNameXmlTP += ".xml";
            }
            else
            {
                // A predefined name is returned as stored, without the counter or an added .xml. A
                // resend relies on this to rewrite a file under the name held in AccRecept.
                szRenvFileNameXmlTP = strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP;
            }

            return szRenvFileNameXmlTP;
        }
        /// <summary>
        /// Only the Multisite and CoalaAMi path types give a folder. Any other type gives an empty
        /// path, so the file is written relative to the current directory.
        /// </summary>
        private string szRenvPathXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRenvPathXmlTP = default;
            // This switch reads iTypeFilePathXmlTP. AjouteFileNameXmlTPInFileTxt later reads the
            // same field to choose the label at the end of the list line.
            switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFilePathXmlTP)
            {
                case (int)EnumFilePathXmlTP.Multisite:
                    {
                        // The Multisite folder is looked up from the collaborator code, so each
                        // collaborator's files go to a folder that CoalaIni chooses for that code.
                        szRenvPathXmlTP = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollabo(strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml);
                        break;
                    }
                case (int)EnumFilePathXmlTP.CoalaAMi:
                    {
                        // The CoalaAMi folder does not depend on the collaborator, so every file
                        // written with this path type lands in the same folder.
                        szRenvPathXmlTP = ClassesDAO.CoalaIni.szPathLocalBasesTemps();
                        break;
                    }

                default:
                    {
                        szRenvPathXmlTP = "";
                        break;
                    }
            }

            return szRenvPathXmlTP;
        }

        /// <summary>
        /// Adds one header field as a child of objNode01, which must hold the detached ENTETE
        /// element at the time of the call. CreateDOMEnteteXmlTP is the only caller and calls it
        /// while ENTETE is being filled. objNode02 is borrowed as a scratch reference and cleared
        /// at the end.
        /// </summary>
        private void AddElementEnteteEnteteXmlTP(StruXmlReadCmi strXmlReadCmiArg, string szFieldNameArg, string szContenuFieldArg)
        {
            // Whitespace text nodes are added by hand to indent the output, because
            // PreserveWhitespace stops the document from changing layout when it is saved.
            strXmlReadCmiArg.strReadXml.objRoot.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));
            // The element name is the field name passed in, for example DATE_CREATION or AUTEUR.
            strXmlReadCmiArg.strReadXml.objNode02 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement(szFieldNameArg);
            strXmlReadCmiArg.strReadXml.objNode02.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));
            // Setting InnerText replaces every child of the element, so the whitespace node
            // appended on the line above is removed. The element ends up holding only the value
            // text.
            strXmlReadCmiArg.strReadXml.objNode02.InnerText = szContenuFieldArg;
            // The filled element is attached to ENTETE, while the leading whitespace node of this
            // call went to the root element and not to ENTETE.
            strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objNode02);
            strXmlReadCmiArg.strReadXml.objNode02 = null;
        }

        /// <summary>
        /// Starts a new document for one output file: declaration, comment, root, a filled ENTETE
        /// block, the single-value header elements, and a detached LST_LIGNES left in objNode01 for
        /// the line handlers. Every header value is read from strXmlWriteTP at this moment, so the
        /// dates, count, lock date and collaborator must be set before the call. Errors are shown
        /// in a dialog and swallowed, which can leave the document partly built.
        /// </summary>
        private void CreateDOMEnteteXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // A fresh XmlDocument replaces any earlier one held in objXMLDOMAmi, so nodes from
                // a previous file cannot end up in this one.
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = new System.Xml.XmlDocument();
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.PreserveWhitespace = true;
                if (strXmlReadCmiArg.strXmlWriteTP.bFileNameXmlDefini == false)
                {
                    // The name is fixed here, before the header is built, so FILE_NAME_XML in the
                    // header matches the file on disk.
                    strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP = this.szRenvFileNameXmlTP(strXmlReadCmiArg);
                }

                // Chr(34) is the double quote, so the text becomes version="1.0" with the quotes
                // included, which is the form the declaration data needs.
                string szParametersXml = "version=" + new string(Strings.Chr(34), 1) + "1.0" + new string(Strings.Chr(34), 1);
                // XmlDocument treats a processing instruction with target xml as the declaration,
                // which is saved as the first line of the file.
                strXmlReadCmiArg.strReadXml.objNode00 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateProcessingInstruction("xml", szParametersXml);
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objNode00);
                // objNode00 and objComment are only scratch references. Each is cleared right
                // after its node is attached.
                strXmlReadCmiArg.strReadXml.objNode00 = null;
                // A fixed comment text is placed between the declaration and the root element.
                strXmlReadCmiArg.strReadXml.objComment = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateComment("XML file created by Sage.");
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objComment);
                strXmlReadCmiArg.strReadXml.objComment = null;
                // The document is laid out as: processing instruction, comment, root VALBEDOR, ENTETE,
                // the single-value elements, then LST_LIGNES.
                strXmlReadCmiArg.strReadXml.objRoot = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("VALBEDOR");
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objRoot);
                strXmlReadCmiArg.strReadXml.objNode01 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("ENTETE");
                // Inside ENTETE, each field is preceded by a newline and two tabs, and the block
                // ends with a newline and one tab before its end tag. This gives the nested
                // indentation in the saved file.
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                // DATE_CREATION and HEURE_CREATION are taken when the header is built. In a split
                // run each file gets its own creation stamp, while the other header values repeat.
                this.AddElementEnteteEnteteXmlTP(strXmlReadCmiArg, "DATE_CREATION", ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.CopyLibrary.vDateJour()));
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                this.AddElementEnteteEnteteXmlTP(strXmlReadCmiArg, "HEURE_CREATION", ClassesDAO.Library.szRenvoieHeurePourExport(ClassesDAO.CopyLibrary.vHeureCourante()));
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                // AUTEUR is the user id from the run arguments, passed through szNullVide before
                // it is written.
                this.AddElementEnteteEnteteXmlTP(strXmlReadCmiArg, "AUTEUR", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm()));
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));
                // ENTETE is attached to the root only once its three children are in place.
                // objNode01 is then cleared so it can later carry LST_LIGNES.
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objNode01);
                strXmlReadCmiArg.strReadXml.objNode01 = null;
                // From here on, header fields go straight under the root through
                // LibraryXml.AddElementXmlAmi, which receives strReadXml by ref. VERSION is the
                // fixed number 52 written as text.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "VERSION", Convert.ToString(52));
                // DATE_DEB and DATE_FIN carry the export window. In the facturation path the start
                // may already have been moved back to the oldest unsent line by
                // bTesteAvantEnvoiXmlTPForFacturation.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_DEB", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "DATE_FIN", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml));
                // PRODMODIF is the upper-case text form of bProdModifXml, so ProdModif files are
                // marked in their header and Maj and mdb files are not.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "PRODMODIF", ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(strXmlReadCmiArg.strXmlWriteTP.bProdModifXml));
                // MODIF_REF_LIG is always FALSE in these exports.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "MODIF_REF_LIG", "FALSE");
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "COLLABORATEUR", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml));
                // NBRE_LIGNES is the record count of the whole recordset, set by
                // BoucleGenererFichierXmlTP before the first header. It is not the number of lines
                // in this file. The time-lock file sets it to 0 beforehand.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "NBRE_LIGNES", Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strXmlWriteTP.vlNbreLignesWriteXml)));
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "VERROU_TEMPOREL", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strXmlWriteTP.vDateVerrouTemporelWriteXml));
                // FILE_NAME_XML repeats szFileNameXmlTP, which was either fixed at the top of this
                // method or predefined by the caller.
                ClassesDAO.LibraryXml.AddElementXmlAmi(ref strXmlReadCmiArg.strReadXml, "FILE_NAME_XML", strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP);
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));
                // LST_LIGNES is left in objNode01 and is not yet attached. Line elements are added
                // to it, and WriteDatasXmlInFileTP attaches it to the root just before saving.
                strXmlReadCmiArg.strReadXml.objNode01 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("LST_LIGNES");
            }
            catch (Exception ex)
            {
                // Errors end here with a dialog. The caller is not told and goes on with whatever
                // part of the document exists.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CreateDOMEnteteXmlTP", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Closing is guarded by the open flag, so calling this more than once, or without any file
        /// having been written, does nothing.
        /// </summary>
        public void CloseFileNameXmlTPInFileTxt(StruXMLTPModeDeconnecte strXMLTPMultisiteArg)
        {
            try
            {
                // bOpenedFileTxtLstXmlGenere is set to true only after a successful FileOpen in
                // AjouteFileNameXmlTPInFileTxt or when a caller lends its flag in. It marks that
                // iNumFileFileGenere holds a live Visual Basic file number.
                if (strXMLTPMultisiteArg.bOpenedFileTxtLstXmlGenere == true)
                {
                    Microsoft.VisualBasic.FileSystem.FileClose(strXMLTPMultisiteArg.iNumFileFileGenere);
                    // Clearing the flag lets a later AjouteFileNameXmlTPInFileTxt open the list
                    // file again. Output mode then replaces what was written before.
                    strXMLTPMultisiteArg.bOpenedFileTxtLstXmlGenere = false;
                }
            }
            catch (Exception ex)
            {
                // This handler passes explicit options for the error dialog and log file, instead
                // of the defaults that most other handlers here use.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseFileNameXmlTPInFileTxt", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Appends one tab-separated line describing the file just saved to the list file, opening
        /// the list file on first use. The values come from the fields that WriteDatasXmlInFileTP
        /// stores in strXMLTPMultisite just before the call, so this must follow a successful save.
        /// When no list file name is configured and no list file is open, nothing is written.
        /// </summary>
        public void AjouteFileNameXmlTPInFileTxt(StruArg strArgArg, StruXMLTPModeDeconnecte strXMLTPMultisiteArg)
        {
            string szRenvPathXmlTP2;
            // The configured list file name is added after the temporary files folder once
            // szRajouteAntiBarre has been applied. A value such as lst.txt therefore becomes a
            // file inside that folder.
            string szFileNameFileTxt = ""; string szPathNameFileTxt = strArgArg.strArgTrait.vszFileNameGenerXmlTPFrm;
            try
            {
                // The list file is opened at most once, on the first generated file, and only when
                // a list file name is configured. OpenMode.Output replaces any earlier content.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathNameFileTxt)) > 0 && strXMLTPMultisiteArg.bOpenedFileTxtLstXmlGenere == false)
                {
                    szFileNameFileTxt = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                    szFileNameFileTxt += szPathNameFileTxt;
                    // The temporary files folder is created first, because FileOpen in Output mode
                    // cannot create a missing directory.
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                    // FreeFile returns an unused Visual Basic file number. The number is kept in
                    // the structure so that later calls and CloseFileNameXmlTPInFileTxt can use
                    // it.
                    strXMLTPMultisiteArg.iNumFileFileGenere = Microsoft.VisualBasic.FileSystem.FreeFile();
                    Microsoft.VisualBasic.FileSystem.FileOpen(strXMLTPMultisiteArg.iNumFileFileGenere, szFileNameFileTxt, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
                    strXMLTPMultisiteArg.bOpenedFileTxtLstXmlGenere = true;
                }

                // This test is separate from the opening block, so later calls still append once
                // the file is open. It also covers a list file opened by an earlier run whose
                // handle was lent in, as LancerRenvoyerTempsGiTempsMdbNonRecus does.
                if (strXMLTPMultisiteArg.bOpenedFileTxtLstXmlGenere == true)
                {
                    // Each line of the list is tab-separated: folder, file name, collaborator, and
                    // a kind label. A path type with no label leaves the last field empty after
                    // the trailing tab.
                    szRenvPathXmlTP2 = ClassesDAO.CopyLibrary.szNullVide(strXMLTPMultisiteArg.vszRenvPathXmlTP) + "\t";
                    szRenvPathXmlTP2 += ClassesDAO.CopyLibrary.szNullVide(strXMLTPMultisiteArg.vszFileNameXmlTP) + "\t";
                    szRenvPathXmlTP2 += ClassesDAO.CopyLibrary.szNullVide(strXMLTPMultisiteArg.vszCodeCollaboWriteXml) + "\t";
                    // A CoalaAMi file gives the line <folder> TAB <name> TAB <code> TAB temps. A
                    // Multisite file ends in temps_coll, and a Ged file ends in ChgtMissionXml.
                    switch (strXMLTPMultisiteArg.iTypeFilePathXmlTP)
                    {
                        case (int)EnumFilePathXmlTP.Multisite:
                            {
                                szRenvPathXmlTP2 += "temps_coll";
                                break;
                            }
                        case (int)EnumFilePathXmlTP.CoalaAMi:
                            {
                                szRenvPathXmlTP2 += "temps";
                                break;
                            }
                        case (int)EnumFilePathXmlTP.Ged:
                            {
                                szRenvPathXmlTP2 += "ChgtMissionXml";
                                break;
                            }
                    }
                    // PrintLine writes the text followed by a line break, so each saved XML file
                    // produces exactly one line in the list.
                    Microsoft.VisualBasic.FileSystem.PrintLine(strXMLTPMultisiteArg.iNumFileFileGenere, szRenvPathXmlTP2);
                }
            }
            catch (Exception ex)
            {
                // szFileNameFileTxt is filled only on the call that opens the list file. On later
                // calls the dialog shows an empty file name.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AjouteFileNameXmlTPInFileTxt", szFileNameFileTxt, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Finishes the current document, saves it, records it in the list file and advances the
        /// file counter. objNode01 must hold the detached LST_LIGNES created by
        /// CreateDOMEnteteXmlTP, and szFileNameXmlTP must already be set. The target folder is
        /// computed again from the path type each time it is used.
        /// </summary>
        private void WriteDatasXmlInFileTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szFileNameToSave = string.Empty;
            try
            {
                // The name is kept in a local copy, so the list entry below uses the same name the
                // file was saved under.
                string szFileNameXmlTemp = strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP;
                szFileNameToSave = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRenvPathXmlTP(strXmlReadCmiArg)) + szFileNameXmlTemp;
                // A newline and a tab before the LST_LIGNES end tag line it up with the other
                // children of the root.
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t"));
                // The pending line list is attached only now, which closes the document before it
                // is saved.
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objNode01);
                strXmlReadCmiArg.strReadXml.objNode01 = null;
                // A final newline before the root end tag puts that tag on its own line.
                strXmlReadCmiArg.strReadXml.objRoot.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n"));
                // The folder is created before saving, because XmlDocument.Save does not create
                // missing directories.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(szRenvPathXmlTP(strXmlReadCmiArg)));
                // An existing file with the same name is deleted before the new one is saved.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameToSave, EnumAffDialogException.Yes) == true)
                {
                    // bTesteExisteFichierWithFSO is checked first because Kill raises an error
                    // when no file matches the path.
                    Microsoft.VisualBasic.FileSystem.Kill(szFileNameToSave);
                }

                // Save writes the whole DOM to the computed path, including the whitespace text
                // nodes added for indentation.
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi.Save(szFileNameToSave);
                // The DOM references are released so that the next header call starts a new
                // document.
                strXmlReadCmiArg.strReadXml.objRoot = null;
                strXmlReadCmiArg.strReadXml.objXMLDOMAmi = null;
                // The path, name and collaborator are recorded for the list file before the
                // counter advances.
                strXmlReadCmiArg.strXMLTPMultisite.vszRenvPathXmlTP = this.szRenvPathXmlTP(strXmlReadCmiArg);
                strXmlReadCmiArg.strXMLTPMultisite.vszFileNameXmlTP = szFileNameXmlTemp;
                strXmlReadCmiArg.strXMLTPMultisite.vszCodeCollaboWriteXml = strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml;
                strXmlReadCmiArg.strXMLTPMultisite.iTypeFilePathXmlTP = strXmlReadCmiArg.strXmlWriteTP.iTypeFilePathXmlTP;
                // strXMLTPMultisite is passed so that the list file number and open flag set on
                // the first call stay in that structure for the next save.
                AjouteFileNameXmlTPInFileTxt(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strXMLTPMultisite);
                // The counter advances only after a successful save. An exception skips it, so the
                // next file reuses the name.
                strXmlReadCmiArg.strXmlWriteTP.lNbreFilesXml = strXmlReadCmiArg.strXmlWriteTP.lNbreFilesXml + 1;
            }
            catch (Exception ex)
            {
                // A failed save leaves the DOM references set and the counter unchanged. The
                // dialog shows the full target path.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasXmlInFileTP", szFileNameToSave, default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This writes a header-only file whose lines list LST_LIGNES is empty, named with suffix
        /// "v". The settings above make sure it is one file with a generated name.
        /// </summary>
        public void GenererFichierXmlTPVerrouTemporel(StruXmlReadCmi strXmlReadCmiArg)
        {
            // These settings make a single time-lock file with a generated name. Dates,
            // collaborator code, path type and lock date are not touched, so the caller must have
            // set them in strXmlWriteTP first.
            strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP = (int)EnumFileNameXmlTP.VerrouTemporel;
            strXmlReadCmiArg.strXmlWriteTP.bProdModifXml = false;
            strXmlReadCmiArg.strXmlWriteTP.bOneFileXml = true;
            strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd = false;
            strXmlReadCmiArg.strXmlWriteTP.bFileNameXmlDefini = false;
            strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues = false;
            // NBRE_LIGNES is written as 0 because no recordset is counted for this type.
            strXmlReadCmiArg.strXmlWriteTP.vlNbreLignesWriteXml = 0;
            strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Toutes;
            this.CreateDOMEnteteXmlTP(strXmlReadCmiArg);
            // WriteDatasXmlInFileTP also adds the list entry and advances the counter, so the next
            // file in the same run gets the next number.
            this.WriteDatasXmlInFileTP(strXmlReadCmiArg);
        }

        /// <summary>
        /// This returns colDateVerrou for the collaborator, or null when no row matches or an error
        /// is shown. bSqlServerArg selects the SQL Server base; otherwise the shared mdb connection
        /// is used.
        /// </summary>
        public DateTime? vRechColDateVerrouInTableCol(StruXmlReadCmi strXmlReadCmiArg, string vszCodeCollaboArg, bool bSqlServerArg)
        {
            var rcdCol = new ADODB.RecordsetClass();
            string szRequeteSql;

            DateTime? vRechColDateVerrouInTableCol = default;
            try
            {
                vRechColDateVerrouInTableCol = default;
                // SELECT * reads the whole Collaborateurs row, but only colDateVerrou is used from
                // it.
                szRequeteSql = "SELECT * FROM Collaborateurs ";
                // szRenvChaineSQL turns the code into the SQL string literal used in the WHERE
                // clause.
                szRequeteSql += "WHERE colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
                if (bSqlServerArg == true)
                {
                    // The SQL Server path uses the connection held in strArg. The mdb path uses
                    // cnnMdbXml, which OpenBaseGiTempsMdbCmi must have opened before this call.
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCol, szRequeteSql, strXmlReadCmiArg.strArg);
                }
                else
                {
                    ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdCol, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
                }

                // A code with no Collaborateurs row returns null. That null then becomes
                // VERROU_TEMPOREL in the header and the lock date written after a send.
                if (rcdCol.RecordCount > 0)
                {
                    vRechColDateVerrouInTableCol = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdCol, "colDateVerrou");
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdCol);
            }
            catch (Exception ex)
            {
                vRechColDateVerrouInTableCol = default;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vRechColDateVerrouInTableCol", "", default, default, default, default);
            }
            finally
            {
            }

            return vRechColDateVerrouInTableCol;
        }

        /// <summary>
        /// This returns the latest TP, FM, KM or FD date up to the end of the window. It falls back
        /// to the lock date in Collaborateurs only when the recordset has no rows.
        /// </summary>
        private DateTime? vRechColDateVerrouInColOrPro(StruXmlReadCmi strXmlReadCmiArg, string vszCodeCollaboArg, bool bSqlServerArg)
        {
            string szRequeteSql;
            DateTime? vRechColDateVerrouInColOrPro;
            var rcdPro = new ADODB.RecordsetClass();

            vRechColDateVerrouInColOrPro = default;
            // The aggregate yields the single column dateMax0002 that is read below. Only TP, FM,
            // KM and FD lines dated up to vDateFinWriteXml count, so lines after the window never
            // move the lock date.
            szRequeteSql = "SELECT max(proDate) As dateMax0002 FROM Production ";
            if (bSqlServerArg == true)
            {
                // SQL Server keeps collaborator and category as foreign keys, so joins are needed.
                // The mdb holds them as columns on Production.
                szRequeteSql += " Inner Join Collaborateurs On Collaborateurs.colNoEnreg = Production.proNoEnregCol";
                szRequeteSql += " Inner Join CategorieFamille On CategorieFamille.cafNoEnreg = Production.proNoEnregCaf";
                szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
                // szRenvDateSQL receives bSqlServerArg, so the date literal uses the syntax of the
                // base being queried.
                szRequeteSql = szRequeteSql + " And proDate <= " + ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml, bSqlServerArg);
                szRequeteSql += " And cafCodeCategorie In ('TP', 'FM', 'KM', 'FD')";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPro, szRequeteSql, strXmlReadCmiArg.strArg);
            }
            else
            {
                szRequeteSql = szRequeteSql + "WHERE proCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
                szRequeteSql = szRequeteSql + " And proDate <= " + ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml, bSqlServerArg);
                szRequeteSql += " And proCodeCategorie In ('TP', 'FM', 'KM', 'FD')";
                // No try block surrounds these calls, so an error here reaches the caller's
                // handler and does not raise a dialog in this method.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdPro, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
            }

            if (rcdPro.RecordCount > 0)
            {
                vRechColDateVerrouInColOrPro = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPro, "dateMax0002");
            }
            else
            {
                // The fallback passes the same bSqlServerArg, so it reads Collaborateurs from the
                // same base as the Production lookup.
                vRechColDateVerrouInColOrPro = this.vRechColDateVerrouInTableCol(strXmlReadCmiArg, vszCodeCollaboArg, bSqlServerArg);
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdPro);

            return vRechColDateVerrouInColOrPro;
        }

        /// <summary>
        /// This builds the SELECT for the current file type. As a side effect it sets the three
        /// WHERE clauses that FinDeGenerationFichiersXmlOneQry later uses to flag exported rows, so
        /// it must run before the recordset is opened.
        /// </summary>
        private string szRenvQryForGenerXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRequeteSql;
            string szQryWhere = "";
            // Each named case sets the SELECT text and all three update filters. Filters left over
            // from an earlier call with another type therefore cannot reach
            // FinDeGenerationFichiersXmlOneQry.
            switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
            {
                case (int)EnumFileNameXmlTP.VerrouTemporel:
                    {
                        // A time-lock file carries only the header and no lines. The update
                        // filters are cleared so that nothing gets flagged.
                        szRequeteSql = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2 = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3 = "";
                        break;
                    }

                case (int)EnumFileNameXmlTP.Pmd:
                    {
                        // The ProdModif query combines five OR branches. They are: the
                        // collaborator's own lines with OrigDonneesTP003 = 1; lines moved to the
                        // collaborator through pmdCodeCollaboNew with the same origin; two
                        // branches on pmdCodeCollabo with OrigDonnees004 at 5 or 6; and one branch
                        // not tied to any collaborator. The category filter at the end applies to
                        // all of them.
                        szRequeteSql = "SELECT * FROM viewExportXmlWithPmd01 ";
                        // Three brackets open here: one around the whole OR list, one around this
                        // branch, and one around the collaborator test, which closes right after
                        // the code. The final )) closes the last branch and the OR list before the
                        // category test.
                        szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "(((proCodeCollabo_TPFMKMFD = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, false);
                        szRequeteSql += ") And OrigDonneesTP003 = 1 ";
                        // When bTransfererAllPmd is false, each branch keeps only ProdModif rows
                        // not yet transferred. When it is true, rows already sent are exported
                        // again.
                        if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
                        {
                            szRequeteSql += " And IsNull(pmdTransfertXML, 0) = 0";
                        }

                        // This branch picks lines moved to this collaborator, matching the new
                        // code held on the ProdModif row.
                        szRequeteSql = szRequeteSql + ") Or (pmdCodeCollaboNew = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, false);
                        szRequeteSql += " And OrigDonneesTP003 = 1 ";
                        if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
                        {
                            szRequeteSql += " And IsNull(pmdTransfertXML, 0) = 0";
                        }

                        // The next two branches differ only in OrigDonnees004, 5 and then 6. Both
                        // match on pmdCodeCollabo with OrigDonneesTP003 = 0.
                        szRequeteSql = szRequeteSql + ") Or (pmdCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, false);
                        szRequeteSql += " And OrigDonneesTP003 = 0 And OrigDonnees004 = 5";
                        if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
                        {
                            szRequeteSql += " And IsNull(pmdTransfertXML, 0) = 0";
                        }

                        szRequeteSql = szRequeteSql + ") Or (pmdCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi, false);
                        szRequeteSql += " And OrigDonneesTP003 = 0 And OrigDonnees004 = 6";
                        if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
                        {
                            szRequeteSql += " And IsNull(pmdTransfertXML, 0) = 0";
                        }

                        // This branch is not tied to a collaborator. Its 90-day window on pmdDate
                        // applies only when not every row is being transferred.
                        szRequeteSql += ") Or (OrigDonneesTP003 = 0 And OrigDonnees004 = 4";
                        if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
                        {
                            // DateDiff with GetDate is SQL Server syntax. It works here because
                            // OpenRecordSetForXmlTP runs the ProdModif query only on the SQL
                            // Server base.
                            szRequeteSql += " And DateDiff(Day, pmdDate, GetDate()) <= 90 ";
                        }

                        szRequeteSql += ")) And pmdCodeCategorie In ('FM', 'TP', 'KM', 'FD')";
                        // Ordering by pmdNoEnreg writes lines in ProdModif record order, so in a
                        // split run each file holds a contiguous range of record numbers.
                        szRequeteSql += " Order By pmdNoEnreg";
                        // The first update filter flags this collaborator's pending rows in the
                        // four exported categories.
                        szQryWhere = Strings.Space(1) + "Where" + Strings.Space(1) + "ProdModif.pmdNoEnregCol In ";
                        szQryWhere += "(Select colNoEnreg From Collaborateurs Where colCodeCollabo = ";
                        szQryWhere = szQryWhere + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi) + ")";
                        szQryWhere += " And ProdModif.pmdNoEnregCaf In ";
                        szQryWhere += "(Select cafNoEnreg From CategorieFamille Where cafCodeCategorie ";
                        szQryWhere += "In ('FM', 'TP', 'KM', 'FD'))";
                        szQryWhere += " And (ProdModif.pmdTransfertXML=0 Or ProdModif.pmdTransfertXML Is Null) ";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 = szQryWhere;
                        // The second filter flags pending FD rows whose Production line belongs to
                        // this collaborator, even when the ProdModif row itself is linked to
                        // someone else.
                        szQryWhere = Strings.Space(1) + "Where" + Strings.Space(1) + "ProdModif.pmdNoEnregCaf In ";
                        szQryWhere += "(Select cafNoEnreg From CategorieFamille Where cafCodeCategorie = 'FD') ";
                        szQryWhere += " And (ProdModif.pmdTransfertXML=0 Or ProdModif.pmdTransfertXML Is Null) ";
                        szQryWhere += " And ProdModif.pmdRefGuidPro In (";
                        szQryWhere += "Select Production.proGuid ";
                        szQryWhere += "From Production ";
                        szQryWhere += "Inner Join CategorieFamille On (CategorieFamille.cafNoEnreg = Production.proNoEnregCaf) ";
                        szQryWhere += "Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = Production.proNoEnregCol) ";
                        szQryWhere += "Where ";
                        szQryWhere = szQryWhere + "Collaborateurs.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
                        szQryWhere += "And CategorieFamille.cafCodeCategorie = 'FD')";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2 = szQryWhere;
                        // The third filter flags pending FD deletions and rows whose old and new
                        // collaborator links are both empty or 0. These rows cannot be reached
                        // through the collaborator join used by the first filter.
                        szQryWhere = Strings.Space(1) + "Where" + Strings.Space(1) + "(ProdModif.pmdNoEnregCaf In ";
                        szQryWhere += "(Select cafNoEnreg From CategorieFamille Where cafCodeCategorie = 'FD') ";
                        szQryWhere += " And (ProdModif.pmdTransfertXML = 0 Or ProdModif.pmdTransfertXML Is Null) ";
                        szQryWhere += " And ProdModif.pmdAction = 'D') Or (";
                        szQryWhere += " ProdModif.pmdNoEnregCaf In ";
                        szQryWhere += "(Select cafNoEnreg From CategorieFamille Where cafCodeCategorie ";
                        szQryWhere += "In ('FM', 'TP', 'KM', 'FD'))";
                        szQryWhere += " And IsNull(ProdModif.pmdNoEnregCol, 0) = 0";
                        szQryWhere += " And IsNull(ProdModif.pmdNoEnregColNew, 0) = 0)";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3 = szQryWhere;
                        // This must come after the three szQryWhereForUpdate strings are set,
                        // because it reads them to find the highest ProdModif record to be
                        // flagged.
                        this.RechNoDernEnregPmdForXmlTP(strXmlReadCmiArg);
                        break;
                    }

                case (int)EnumFileNameXmlTP.ChgtMissionXml:
                    {
                        // For the mdb, the SELECT reads Production with the window filter. The
                        // same text becomes the first update filter, so
                        // FinDeGenerationFichiersXmlOneQry flags the lines selected here, narrowed
                        // there to those still unsent.
                        szRequeteSql = "SELECT * From Production ";
                        szQryWhere = this.szSubQryWhereXmlTPForFacturationOnMdb(strXmlReadCmiArg, false);
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 = szQryWhere;
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2 = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3 = "";
                        // Lines are sorted by date, then by proCodeDossier, then by
                        // proCodeCategorie, so a day's lines stay together in the file.
                        szRequeteSql = szRequeteSql + szQryWhere + " Order By proDate, proCodeDossier, proCodeCategorie";
                        break;
                    }

                case (int)EnumFileNameXmlTP.Maj:
                    {
                        // The Maj case reads through viewExportXmlWithPro02 and clears all three
                        // update filters. A Maj file therefore never flags a row, and
                        // lNoDernEnregPmd is not recomputed for it.
                        szRequeteSql = "SELECT * From viewExportXmlWithPro02 ";
                        szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "(proCodeCollabo_TPFMKMFD = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
                        szRequeteSql += ") And cafCodeCategorie In ('FM', 'TP', 'KM', 'FD')";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2 = "";
                        strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3 = "";
                        // szQryWhere is still empty at this point, so nothing is added before
                        // ORDER BY.
                        szRequeteSql = szRequeteSql + szQryWhere + " Order By proDate, misCodeDossier, cafCodeCategorie";
                        break;
                    }

                default:
                    {
                        // Any other type gives an empty query and leaves the three update filters
                        // as they were.
                        szRequeteSql = "";
                        break;
                    }
            }

            return szRequeteSql;
        }

        /// <summary>
        /// Builds the query for the current file type and opens rcdProXml01 on the base that type
        /// uses: SQL Server for ProdModif and Maj, the local mdb for ChgtMissionXml. Errors are
        /// shown with the SQL text and swallowed, and the caller goes on to read RecordCount either
        /// way.
        /// </summary>
        private void OpenRecordSetForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRequeteSql = string.Empty;
            try
            {
                // For ProdModif, building the query already runs the cap probes in
                // RechNoDernEnregPmdForXmlTPOneSelect, which open the SQL Server base themselves.
                szRequeteSql = this.szRenvQryForGenerXmlTP(strXmlReadCmiArg);
                switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
                {
                    case (int)EnumFileNameXmlTP.Pmd:
                        {
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, EnumBaseOpened.BaseGI);
                            // The recordset is opened through the SQL Server connection held in
                            // strArg. Cursor and lock settings come from OpenRecordSetADODB.
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.rcdProXml01, szRequeteSql, strXmlReadCmiArg.strArg);
                            // The SQL is logged only in development mode.
                            if (strXmlReadCmiArg.strArg.GetCoalaEnDevFrm() == true)
                            {
                                ClassesDAO.CopyLibraries.logErreur("OpenRecordSetForXmlTP", szRequeteSql, default, default, EnumFileNameLog.LocalBaseErreursLog);
                            }

                            break;
                        }

                    case (int)EnumFileNameXmlTP.ChgtMissionXml:
                        {
                            ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);
                            // The recordset is opened only when OpenBaseGiTempsMdbCmi reports the
                            // mdb open through bBddOpenGiTempsMdbADO.
                            if (strXmlReadCmiArg.bBddOpenGiTempsMdbADO == true)
                            {
                                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdProXml01, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
                            }

                            break;
                        }

                    case (int)EnumFileNameXmlTP.Maj:
                        {
                            // The base is opened only if it is not already open, because the Maj
                            // pass follows a ProdModif pass that left it open.
                            if (strXmlReadCmiArg.strArg.strTbaSql.bOpenBddOrigSqlSrv01 == false)
                            {
                                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, EnumBaseOpened.BaseGI);
                            }

                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.rcdProXml01, szRequeteSql, strXmlReadCmiArg.strArg);
                            if (strXmlReadCmiArg.strArg.GetCoalaEnDevFrm() == true)
                            {
                                ClassesDAO.CopyLibraries.logErreur("OpenRecordSetForXmlTP", szRequeteSql, default, default, EnumFileNameLog.LocalBaseErreursLog);
                            }

                            break;
                        }

                    // The time-lock type opens no recordset, so it must not reach
                    // BoucleGenererFichierXmlTP.
                    case (int)EnumFileNameXmlTP.VerrouTemporel:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenRecordSetForXmlTP", szRequeteSql, default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The close must match the base that was opened for the same file type.
        /// </summary>
        private void CloseDatabaseForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            // Types with no case here, such as the time-lock type, close nothing.
            switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
            {
                case (int)EnumFileNameXmlTP.Pmd:
                    {
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
                        break;
                    }

                case (int)EnumFileNameXmlTP.ChgtMissionXml:
                    {
                        // ChgtMissionXml closes the mdb. EnvoyerFichierXmlTPForFacturation
                        // therefore reopens it before writing the lock date.
                        ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiArg);
                        break;
                    }

                case (int)EnumFileNameXmlTP.Maj:
                    {
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
                        break;
                    }
            }
        }

        /// <summary>
        /// This generates one or more XML files from the recordset, then flags the exported rows
        /// and closes the base as the file type requires. Errors are reported in a dialog and not
        /// thrown.
        /// </summary>
        public void BoucleGenererFichierXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // bTrouv ends the loop at EOF. bFirstCreateDom marks that the next record must
                // start a new document.
                bool bTrouv;
                bool bFirstCreateDom = true;
                bTrouv = false;
                // lCompteurLocal counts records visited, not lines written. A ProdModif record
                // that TraiterOneEnregPmdForXmlTP skips still advances it and still counts toward
                // the 250-record split.
                int lCompteurLocal = 0;
                // OpenRecordSetForXmlTP also sets the update filters and lNoDernEnregPmd that
                // FinDeGenerationFichiersXmlOneQry uses further down.
                OpenRecordSetForXmlTP(strXmlReadCmiArg);
                if (strXmlReadCmiArg.rcdProXml01.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdProXml01.MoveLast();
                    // MoveLast before reading RecordCount makes sure the full count is known. That
                    // count goes into the NBRE_LIGNES header of every file produced from this
                    // recordset.
                    strXmlReadCmiArg.strXmlWriteTP.vlNbreLignesWriteXml = strXmlReadCmiArg.rcdProXml01.RecordCount;
                    strXmlReadCmiArg.rcdProXml01.MoveFirst();
                    // With 600 records and bOneFileXml false, the files hold records 1 to 251, 252
                    // to 501, and 502 to 600, and every header says NBRE_LIGNES 600. With
                    // bOneFileXml true, all 600 go into one file.
                    while (bTrouv == false)
                    {
                        if (strXmlReadCmiArg.rcdProXml01.EOF == false)
                        {
                            if (bFirstCreateDom == true)
                            {
                                // The header is built only when the first record arrives, so an
                                // empty recordset creates no document in this loop.
                                this.CreateDOMEnteteXmlTP(strXmlReadCmiArg);
                                bFirstCreateDom = false;
                            }

                            lCompteurLocal = lCompteurLocal + 1;
                            this.TraiterOneEnregForXmlTP(strXmlReadCmiArg);
                            bool bWriteDatasXmlInFileTPArg = false;
                            // Lines are counted as they are added to the open document. When the
                            // count passes 250 and several files are allowed, the document is
                            // saved and a new one is started. The first file therefore holds 251
                            // lines; the counter is then reset to 1, so each later file holds 250
                            // (records 252 to 501, and so on). When bOneFileXml is true, every
                            // line goes into a single file.
                            if (lCompteurLocal > 250 && strXmlReadCmiArg.strXmlWriteTP.bOneFileXml == false)
                            {
                                bWriteDatasXmlInFileTPArg = true;
                            }

                            if (bWriteDatasXmlInFileTPArg == true)
                            {
                                // The next record starts a fresh DOM with its own header. The
                                // header is built from the same strXmlWriteTP, so every split file
                                // carries the same dates and total line count.
                                bFirstCreateDom = true;
                                lCompteurLocal = 1;
                                this.WriteDatasXmlInFileTP(strXmlReadCmiArg);
                            }

                            // MoveNext runs after a possible save, so the record that triggered a
                            // split is already in the saved file.
                            strXmlReadCmiArg.rcdProXml01.MoveNext();
                        }
                        else
                        {
                            bTrouv = true;
                        }
                    }

                    // This writes the last, partly filled document. bFirstCreateDom is false only
                    // while a DOM created by the loop is still waiting to be saved.
                    if (bFirstCreateDom == false)
                    {
                        this.WriteDatasXmlInFileTP(strXmlReadCmiArg);
                    }
                }
                else if (strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues == true)
                {
                    // With no records and a resend, a header-only file is still written under the
                    // stored name. Its NBRE_LIGNES keeps whatever value strXmlWriteTP held before.
                    this.CreateDOMEnteteXmlTP(strXmlReadCmiArg);
                    this.WriteDatasXmlInFileTP(strXmlReadCmiArg);
                }

                // The recordset is closed on every path that reaches this line, including the
                // empty and resend paths, before any flagging.
                strXmlReadCmiArg.rcdProXml01.Close();
                // Lines are flagged as sent only when the loop processed at least one record. The
                // empty resend file written just above counts none, so that path flags nothing
                // and adds no AccRecept row.
                if (lCompteurLocal > 0)
                {
                    this.FinDeGenerationFichiersXmlOneQry(strXmlReadCmiArg);
                }

                // In ProdModif mode the SQL Server base stays open, because the caller loops over
                // every collaborator on the same connection and closes it once at the end.
                if (strXmlReadCmiArg.strXmlWriteTP.bProdModifXml == false)
                {
                    this.CloseDatabaseForXmlTP(strXmlReadCmiArg);
                }
            }
            catch (Exception ex)
            {
                // An error anywhere above ends generation here. Rows are then not flagged and the
                // base is not closed by this method.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "BoucleGenererFichierXmlTP", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This sets the ProdModif-mode fields for the current collaborator, then runs the
        /// generation loop.
        /// </summary>
        private void BoucleGenererFichierXmlTPPmd(StruXmlReadCmi strXmlReadCmiArg)
        {
            // The window runs from the earliest to the latest proDate among the collaborator's
            // ProdModif rows. bTransfererAllPmd decides whether rows already transferred count.
            strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml = this.vRechDateDebFinForXmlProdModif(strXmlReadCmiArg, true);
            strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml = this.vRechDateDebFinForXmlProdModif(strXmlReadCmiArg, false);
            // The lock date is read from the Collaborateurs table on the SQL Server base, because
            // the last argument is true.
            strXmlReadCmiArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInTableCol(strXmlReadCmiArg, strXmlReadCmiArg.vszCodeCollaboSiteAmi, true);
            strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml = strXmlReadCmiArg.vszCodeCollaboSiteAmi;
            strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP = (int)EnumFileNameXmlTP.Pmd;
            strXmlReadCmiArg.strXmlWriteTP.bProdModifXml = true;
            // Toutes only matters for the mdb status filter. The ProdModif query and its flagging
            // do not read iLignesEnvoyeesMdb.
            strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Toutes;
            strXmlReadCmiArg.strXmlWriteTP.iTypeFilePathXmlTP = (int)EnumFilePathXmlTP.Multisite;
            // bOneFileXml, bFileNameXmlDefini and the file counter stay as the caller set them. In
            // both callers ProdModif files split after 250 records and keep numbering across
            // collaborators.
            this.BoucleGenererFichierXmlTP(strXmlReadCmiArg);
        }

        /// <summary>
        /// The stored procedure is run twice, first with the false value and then with the true
        /// value.
        /// </summary>
        private void SupprEnregInProdModif(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRequeteSql;
            // The boolean argument is turned into an SQL integer literal by
            // iRenvIntegerWithBoolean and szRenvNbreSQLInteger, then appended after the procedure
            // name.
            szRequeteSql = "EXECUTE procGISupprEnregInProdModif ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            // Both calls run on the SQL Server connection in strTbaSql, which the caller opened
            // beforehand.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strXmlReadCmiArg.strArg.strTbaSql, default, default, EnumQUOTED_IDENTIFIER.No);
            szRequeteSql = "EXECUTE procGISupprEnregInProdModif ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strXmlReadCmiArg.strArg.strTbaSql, default, default, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Files are produced for each distinct collaborator found in viewProdModif02. Blank codes
        /// are skipped.
        /// </summary>
        private void ParcourirCollabosProdModif(StruXmlReadCmi strXmlReadCmiArg)
        {
            var rcdPmd = new ADODB.RecordsetClass();
            string szRequeteSql;

            // Distinct codes sorted by code give one generation pass per collaborator in a fixed
            // order. That order also fixes which counter value each collaborator's files receive.
            szRequeteSql = "Select Distinct colCodeCollabo From viewProdModif02 Order By colCodeCollabo";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPmd, szRequeteSql, strXmlReadCmiArg.strArg);
            if (rcdPmd.RecordCount > 0)
            {
                rcdPmd.MoveFirst();
                bool bTrouv = false;
                while (bTrouv == false)
                {
                    if (rcdPmd.EOF == false)
                    {
                        // vszCodeCollaboSiteAmi is shared state: every query, header and name in
                        // the pass reads the collaborator from it.
                        strXmlReadCmiArg.vszCodeCollaboSiteAmi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPmd, "colCodeCollabo");
                        if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszCodeCollaboSiteAmi))) > 0)
                        {
                            this.BoucleGenererFichierXmlTPPmd(strXmlReadCmiArg);
                        }

                        // A blank code is stepped over without any file, and the loop moves to the
                        // next code.
                        rcdPmd.MoveNext();
                    }
                    else
                    {
                        bTrouv = true;
                    }
                }
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdPmd);
        }

        public void LancerGenererFichierXmlTPWithProdModif(StruMouli strMouliArg)
        {
            // A new structure is built for each run, so nothing from an earlier run is reused.
            var strXmlReadCmiLocalArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strXmlReadCmiLocalArg.Initialize();
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmiLocalArg, strMouliArg.strArg, null, null);
                strXmlReadCmiLocalArg.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiLocalArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                // bSqlServer is set to true for this run, which works on the SQL Server base.
                strXmlReadCmiLocalArg.bSqlServer = true;
                strXmlReadCmiLocalArg.strReadXml.iTypeTrait = (int)EnumTraitXmlAmi.XmlImportTemps;
                strXmlReadCmiLocalArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiLocalArg.lCpteur = 0;
                strXmlReadCmiLocalArg.lCpteurBis = -100000;
                strXmlReadCmiLocalArg.lCpteurAdd = 0;
                // The counter starts at 0, so the first file name ends in .0.xml, the next in
                // .1.xml, and so on across every collaborator of the run.
                strXmlReadCmiLocalArg.strXmlWriteTP.lNbreFilesXml = 0;
                // Split files are allowed, so a collaborator with more than 250 ProdModif records
                // gets several files.
                strXmlReadCmiLocalArg.strXmlWriteTP.bOneFileXml = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bFileNameXmlDefini = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bRenvoyerLignesNonRecues = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bTransfererAllPmd = false;
                strXmlReadCmiLocalArg.bBddOpenGiTempsMdbADO = false;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiLocalArg.strArg, 3, EnumBaseOpened.BaseGI);
                // ProdModif is cleaned up before the collaborators are read, so the export sees
                // the result of that cleanup.
                SupprEnregInProdModif(strXmlReadCmiLocalArg);
                ParcourirCollabosProdModif(strXmlReadCmiLocalArg);
                // The shared base is closed once, after every collaborator has been processed.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiLocalArg.strArg.strTbaSql);
                // The list file is closed before EnvoyerFilesXmlTPAilleursLstFileV63 runs, so
                // every line written so far is flushed to disk first.
                CloseFileNameXmlTPInFileTxt(strXmlReadCmiLocalArg.strXMLTPMultisite);
                {
                    var copieFichierXmlV63Temp = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                    // Unlike the facturation path, this path does not call
                    // SupprimerFilesInLstFilev63 afterwards.
                    copieFichierXmlV63Temp.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmiLocalArg.strArg);
                }
            }
            catch (Exception ex)
            {
                // SetObjXMLDOMCmiToNull releases the DOM held in strReadXml. On this path the list
                // file and the SQL Server base are not closed.
                strXmlReadCmiLocalArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerGenererFichierXmlTPWithProdModif", "", default, default, default, default);
            }
            finally
            {
            }
        }
        
        public void LancerGenererFichierXmlTPForMajGiTempsMdb(StruMouli strMouliArg)
        {
            StruXmlReadCmi strXmlReadCmiLocalArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strXmlReadCmiLocalArg.Initialize();
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmiLocalArg, strMouliArg.strArg, null, null);
                strXmlReadCmiLocalArg.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiLocalArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strXmlReadCmiLocalArg.bSqlServer = true;
                // iTypeTrait is not set here, unlike in the ProdModif launcher, so it keeps the
                // value given by Initialize or RensStruXmlReadCmiAmi.
                strXmlReadCmiLocalArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiLocalArg.lCpteur = 0;
                strXmlReadCmiLocalArg.lCpteurBis = -100000;
                strXmlReadCmiLocalArg.lCpteurAdd = 0;
                strXmlReadCmiLocalArg.strXmlWriteTP.lNbreFilesXml = 0;
                strXmlReadCmiLocalArg.strXmlWriteTP.bOneFileXml = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bFileNameXmlDefini = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bRenvoyerLignesNonRecues = false;
                // In this mode, ProdModif rows already transferred are included again.
                strXmlReadCmiLocalArg.strXmlWriteTP.bTransfererAllPmd = true;
                strXmlReadCmiLocalArg.bBddOpenGiTempsMdbADO = false;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiLocalArg.strArg, 3, EnumBaseOpened.BaseGI);
                // The single collaborator comes from the run arguments and not from a scan of
                // viewProdModif02.
                strXmlReadCmiLocalArg.vszCodeCollaboSiteAmi = strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm;
                // A ProdModif file is written first, then a Maj file from Production, both under
                // the Multisite path for the same collaborator.
                this.BoucleGenererFichierXmlTPPmd(strXmlReadCmiLocalArg);
                // The Maj window spans every Production date of the collaborator, read from SQL
                // Server. It replaces the ProdModif window set by the previous pass.
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml = this.vRechDateDebFinForXmlProduction(strXmlReadCmiLocalArg, true);
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml = this.vRechDateDebFinForXmlProduction(strXmlReadCmiLocalArg, false);
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInTableCol(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.vszCodeCollaboSiteAmi, true);
                strXmlReadCmiLocalArg.strXmlWriteTP.szCodeCollaboWriteXml = strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm;
                strXmlReadCmiLocalArg.strXmlWriteTP.iTypeFileNameXmlTP = (int)EnumFileNameXmlTP.Maj;
                // With bProdModifXml false, the Maj loop closes the SQL Server base itself through
                // CloseDatabaseForXmlTP, and PRODMODIF reads FALSE in the header.
                strXmlReadCmiLocalArg.strXmlWriteTP.bProdModifXml = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Toutes;
                strXmlReadCmiLocalArg.strXmlWriteTP.iTypeFilePathXmlTP = (int)EnumFilePathXmlTP.Multisite;
                this.BoucleGenererFichierXmlTP(strXmlReadCmiLocalArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiLocalArg.strArg.strTbaSql);
                // The list file collects the ProdModif file and the Maj file of this run, and it
                // is closed once both have been written.
                CloseFileNameXmlTPInFileTxt(strXmlReadCmiLocalArg.strXMLTPMultisite);
                {
                    var copieFichierXmlV63Temp = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                    copieFichierXmlV63Temp.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmiLocalArg.strArg);
                }
            }
            catch (Exception ex)
            {
                strXmlReadCmiLocalArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerGenererFichierXmlTPForMajGiTempsMdb", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This reports whether the collaborator has unsent lines dated before the window start,
        /// and returns the earliest such date through the ref argument.
        /// </summary>
        private bool bRechTempsFDNonEnvoyesInProMdb(StruXmlReadCmi strXmlReadCmiArg, string vszCodeCollaboArg, ref DateTime? vDateMinTPNoNEnvoyeArg)
        {
            // The first query only counts, and the second runs only when the count is positive, to
            // get the earliest date. Both select this collaborator, proDate strictly before
            // vDateDebWriteXml, and proLigneEnvoyee 0 or Null, on cnnMdbXml. There is no error
            // handler, so errors reach the caller.
            var rcdPro = new ADODB.RecordsetClass();
            bool bRechTempsFDNonEnvoyesInProMdb;
            string szRequeteSql;
            bRechTempsFDNonEnvoyesInProMdb = false;
            vDateMinTPNoNEnvoyeArg = default;
            szRequeteSql = "SELECT Count(*) As Nbre0003 FROM Production ";
            szRequeteSql = szRequeteSql + "WHERE (proCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
            // The strict < leaves the window start to the main selection, so a line dated exactly
            // on the start day is not reported as older.
            szRequeteSql = szRequeteSql + ") And proDate < " + ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
            szRequeteSql += " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
            ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdPro, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
            if (rcdPro.RecordCount > 0)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPro, "Nbre0003")) > 0)
                {
                    bRechTempsFDNonEnvoyesInProMdb = true;
                }
            }

            // The same recordset object is closed here and then reopened for the second query.
            rcdPro.Close();
            if (bRechTempsFDNonEnvoyesInProMdb == true)
            {
                szRequeteSql = "SELECT Min(proDate) As MinDate0003 FROM Production ";
                szRequeteSql = szRequeteSql + "WHERE (proCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
                szRequeteSql = szRequeteSql + ") And proDate < " + ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
                szRequeteSql += " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdPro, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
                if (rcdPro.RecordCount > 0)
                {
                    // When unsent lines exist on several earlier days, the earliest of those days
                    // is returned through the ref argument.
                    vDateMinTPNoNEnvoyeArg = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPro, "MinDate0003");
                }

                rcdPro.Close();
            }

            return bRechTempsFDNonEnvoyesInProMdb;
        }

        /// <summary>
        /// This reports whether the window holds any line to send. The ref argument receives the
        /// latest TP date in the window, which is used for the lock warning.
        /// </summary>
        private bool bRechExisteTempsInProMdb(StruXmlReadCmi strXmlReadCmiArg, ref DateTime? vDateMaxTPNonEnvoyeArg)
        {
            var rcdPro = new ADODB.RecordsetClass();
            bool bRechExisteTempsInProMdb;
            string szRequeteSql;

            bRechExisteTempsInProMdb = false;
            vDateMaxTPNonEnvoyeArg = default;
            szRequeteSql = "SELECT Count(*) As Nbre0003 FROM Production ";
            // The count uses the full window filter, including the collaborator and the
            // sent-status test. A non-zero count therefore means the send will select at least one
            // line.
            szRequeteSql += this.szSubQryWhereXmlTPForFacturationOnMdb(strXmlReadCmiArg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdPro, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
            if (rcdPro.RecordCount > 0)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPro, "Nbre0003")) > 0)
                {
                    bRechExisteTempsInProMdb = true;
                }
            }

            rcdPro.Close();
            if (bRechExisteTempsInProMdb == true)
            {
                szRequeteSql = "SELECT Max(proDate) As MaxDate0003 FROM Production ";
                // The maximum uses the TP-only variant of the filter, so FM, KM or FD lines never
                // set the warning date. With no TP line in the window the date stays null and the
                // lock warning is left out.
                szRequeteSql += this.szSubQryWhereXmlTPForFacturationOnMdb(strXmlReadCmiArg, true);
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdPro, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
                if (rcdPro.RecordCount > 0)
                {
                    vDateMaxTPNonEnvoyeArg = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPro, "MaxDate0003");
                }

                rcdPro.Close();
            }

            return bRechExisteTempsInProMdb;
        }

        /// <summary>
        /// Decides whether the facturation send goes ahead, showing dialogs as configured. It
        /// returns false when the window is empty, when the user declines, or on error, and it may
        /// widen the window to older unsent lines. A resend skips both the empty check and the
        /// dialogs and returns true.
        /// </summary>
        private bool bTesteAvantEnvoiXmlTPForFacturation(StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bTesteAvantEnvoiXmlTPForFacturation = true;
            DateTime? vDateMaxTPNEnvoyeTemp, vDateMinTPNEnvoyeTemp;
            string szMsgBox;
            // This text is the title of the empty-window message and, when the send goes ahead,
            // the application title.
            string szRenvIdentifAppSenderCoalaClair = "Envoi des temps";
            try
            {
                vDateMinTPNEnvoyeTemp = default;
                vDateMaxTPNEnvoyeTemp = default;
                bTesteAvantEnvoiXmlTPForFacturation = true;
                // The && short-circuits, so for a resend bRechExisteTempsInProMdb is not run and
                // vDateMaxTPNEnvoyeTemp stays null.
                if (strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues == false && !this.bRechExisteTempsInProMdb(strXmlReadCmiArg, ref vDateMaxTPNEnvoyeTemp))
                {
                    // The message is shown only when confirmations are enabled, and the send is
                    // refused either way.
                    if (strXmlReadCmiArg.strArg.strArgTrait.bMsgConfirmationAvantEnvoiTempsFrm == true)
                    {
                        szMsgBox = "Aucune donnée à transférer.\r\n";
                        szMsgBox += "Période du " + ClassesDAO.Library.szRenvoieDate(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
                        szMsgBox += " au " + ClassesDAO.Library.szRenvoieDate(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml);
                        ClassesDAO.CopyLibrary.DialogMessForm(ArgumentsDAO.CanFrmMain01BeDisplayed(), szMsgBox, szRenvIdentifAppSenderCoalaClair);
                    }

                    bTesteAvantEnvoiXmlTPForFacturation = false;
                }
                // Both the unsent-lines check and the final confirmation apply only when the time
                // lock is enabled and this is not a resend of lines not received. In every other
                // case the method returns true with no dialog, unless the window was empty.
                if (strXmlReadCmiArg.strArg.strArgConst.bVerrouTemporelTempsFrm == true && strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues == false)
                {
                    if (bTesteAvantEnvoiXmlTPForFacturation == true)
                    {
                        // Older unsent lines are looked up with the collaborator code of the
                        // export, and their earliest date comes back in vDateMinTPNEnvoyeTemp.
                        if (this.bRechTempsFDNonEnvoyesInProMdb(strXmlReadCmiArg, strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml, ref vDateMinTPNEnvoyeTemp))
                        {
                            // The result stays false unless the user accepts. When confirmations
                            // are off, the older lines are taken in without asking.
                            bTesteAvantEnvoiXmlTPForFacturation = false;
                            szMsgBox = "Envoi des temps du ";
                            szMsgBox += ClassesDAO.Library.szRenvoieDate(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
                            szMsgBox += " au ";
                            szMsgBox += ClassesDAO.Library.szRenvoieDate(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml) + "\r\n";
                            szMsgBox += "Attention ! A partir du ";
                            szMsgBox += ClassesDAO.Library.szRenvoieDate(vDateMinTPNEnvoyeTemp);
                            szMsgBox += ", il existe des lignes de temps non envoyées.\r\n";
                            szMsgBox += "Voulez vous envoyer egalement ces lignes de temps vers la facturation ?";
                            if (strXmlReadCmiArg.strArg.strArgTrait.bMsgConfirmationAvantEnvoiTempsFrm == true)
                            {
                                if (ClassesDAO.CopyLibrary.bDialogMessForm(ArgumentsDAO.CanFrmMain01BeDisplayed(), szMsgBox, "Sage Gestion Cabinet Experts") == true)
                                {
                                    bTesteAvantEnvoiXmlTPForFacturation = true;
                                }
                            }
                            else
                            {
                                bTesteAvantEnvoiXmlTPForFacturation = true;
                            }

                            if (bTesteAvantEnvoiXmlTPForFacturation == true)
                            {
                                // The period is moved back to the oldest unsent line so that those
                                // lines go out with this send. An Envoyees filter would exclude
                                // them, so it is widened to Toutes. NonEnvoyees and Toutes already
                                // include them.
                                strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml = vDateMinTPNEnvoyeTemp;
                                switch (strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb)
                                {
                                    case (int)EnumPrpEnvoyeMdb.Envoyees:
                                        {
                                            strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Toutes;
                                            break;
                                        }
                                    case (int)EnumPrpEnvoyeMdb.NonEnvoyees:
                                        {
                                            break;
                                        }
                                    case (int)EnumPrpEnvoyeMdb.Toutes:
                                        {
                                            break;
                                        }

                                    default:
                                        {
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    if (bTesteAvantEnvoiXmlTPForFacturation == true)
                    {
                        // The result is reset here, so from this point only a confirmed dialog, or
                        // a setup with confirmation turned off, allows the send.
                        bTesteAvantEnvoiXmlTPForFacturation = false;
                        string szMsgBoxTitre = "Confirmez-vous l'envoi des temps vers la gestion cabinet";
                        // Only the wording depends on the disconnected mode and on
                        // bEstClientStad2. Every variant ends with the same confirmation question.
                        if (strXmlReadCmiArg.strArg.strArgConst.bModeDeconnecteFrm == true)
                        {
                            if (ClassesDAO.CoalaIni.bEstClientStad2())
                            {
                                szMsgBox = szMsgBoxTitre + Strings.Space(1) + "?";
                            }
                            else
                            {
                                szMsgBox = "Vous êtes en mode déconnecté.\r\n";
                                szMsgBox = szMsgBox + szMsgBoxTitre + " via le serveur de médiation Cool ?";
                            }
                        }
                        else
                        {
                            szMsgBox = szMsgBoxTitre + Strings.Space(1) + "?";
                        }

                        // When the window holds at least one TP line, the user is warned that
                        // entries before its latest date will be locked after the send.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateMaxTPNEnvoyeTemp))
                        {
                            szMsgBox += "\r\n";
                            szMsgBox += "Après cet envoi, aucune saisie des temps ne pourra être effectuée\r\n";
                            szMsgBox += "sur une période antérieure à la date du ";
                            szMsgBox = szMsgBox + ClassesDAO.Library.szRenvoieDate(vDateMaxTPNEnvoyeTemp) + ".";
                        }
                        if (strXmlReadCmiArg.strArg.strArgTrait.bMsgConfirmationAvantEnvoiTempsFrm == true)
                        {
                            if (ClassesDAO.CopyLibrary.bDialogMessForm(ArgumentsDAO.CanFrmMain01BeDisplayed(), szMsgBox, "Sage Gestion Cabinet Experts") == true)
                            {
                                bTesteAvantEnvoiXmlTPForFacturation = true;
                            }
                        }
                        else
                        {
                            bTesteAvantEnvoiXmlTPForFacturation = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error refuses the send. The error dialog is called with
                // EnumWithArgLineCmde.No and EnumEndPrgException.Yes.
                bTesteAvantEnvoiXmlTPForFacturation = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesteAvantEnvoiXmlTPForFacturation", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, default, default);
            }
            finally
            {
                // The window title is changed only when the send goes ahead. It is also skipped
                // when an exception has set the result to false.
                if (bTesteAvantEnvoiXmlTPForFacturation == true)
                {
                    ArgumentsDAO.SetApplicationTitle(szRenvIdentifAppSenderCoalaClair);
                }
            }

            return bTesteAvantEnvoiXmlTPForFacturation;
        }

        /// <summary>
        /// This opens the mdb, applies the mission changes, asks for confirmation, writes the file,
        /// then updates the lock date. The mdb is closed on every path that does not throw, and so
        /// is the list file, except for a resend, which shares the caller's list file.
        /// </summary>
        public void EnvoyerFichierXmlTPForFacturation(StruXmlReadCmi strXmlReadCmiArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            // The confirmation result is held outside the try so the lock-date step below can test
            // it.
            bool bTesteAvantEnvoiXmlTPForFacturationTemp = false;
            try
            {
                ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);
                // When the mdb cannot be opened, nothing is generated and the flag stays false, so
                // the lock date is left unchanged.
                if (strXmlReadCmiArg.bBddOpenGiTempsMdbADO == true)
                {
                    // The mdb is closed before the mission changes are applied and then reopened.
                    // This way, the selection and counts that follow read the updated file.
                    ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiArg);
                    // The mission changes use the server mdb path and the collaborator folder
                    // passed in by the caller.
                    ClassesDAO.RenameFieldMdb02.AppliquerChgtMissionOnNewGiTempsMdb(strXmlReadCmiArg.strArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm);
                    ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);
                    // The checks and dialogs run on the reopened mdb, so they see the data after
                    // the mission changes.
                    bTesteAvantEnvoiXmlTPForFacturationTemp = this.bTesteAvantEnvoiXmlTPForFacturation(strXmlReadCmiArg);
                    if (bTesteAvantEnvoiXmlTPForFacturationTemp == true)
                    {
                        // ChgtMissionXml selects Production lines from the mdb, and CoalaAMi
                        // writes the file to the shared folder.
                        strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP = (int)EnumFileNameXmlTP.ChgtMissionXml;
                        strXmlReadCmiArg.strXmlWriteTP.iTypeFilePathXmlTP = (int)EnumFilePathXmlTP.CoalaAMi;
                        // BoucleGenererFichierXmlTP closes the mdb at its end because
                        // bProdModifXml is false here. That is why the mdb is opened again below
                        // before the lock date is written.
                        this.BoucleGenererFichierXmlTP(strXmlReadCmiArg);
                    }
                }

                // The collaborator's lock date is written to both bases only after a confirmed
                // send. A declined or empty send leaves it unchanged.
                if (bTesteAvantEnvoiXmlTPForFacturationTemp == true)
                {
                    ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);
                    // The lock date written is vDateVerrouTemporelWriteXml as the caller set it
                    // before the send. It is the same value as the VERROU_TEMPOREL header.
                    ClassesDAO.RecupXmlTP02.MajColDateVerrouOnMdbAndSqlSrvr(strXmlReadCmiArg, strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml, strXmlReadCmiArg.strXmlWriteTP.vDateVerrouTemporelWriteXml);
                }

                ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiArg);
                if (strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues == false)
                {
                    this.CloseFileNameXmlTPInFileTxt(strXmlReadCmiArg.strXMLTPMultisite);
                }
            }
            catch (Exception ex)
            {
                // An error here leaves the mdb and the list file as they were at the moment of the
                // failure.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EnvoyerFichierXmlTPForFacturation", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reads the server mdb path and the collaborator folder from the main filter settings and
        /// passes them on. GetStruFiltrePrcp01 is called once for each value, with
        /// ArgumentsDAO.strFiltrePrcp01 passed by ref each time.
        /// </summary>
        public void LancerGenererFichierXmlTPForFacturationWithReadXmlArg(StruArg strArgArg)
        {
            var odbcLocalArg = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            this.LancerGenererFichierXmlTPForFacturation(strArgArg, odbcLocalArg.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbServerFrm, odbcLocalArg.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathBaseCollaboServerFrm);
        }

        /// <summary>
        /// This sends one collaborator's time lines from the local mdb to billing as a single file,
        /// then forwards and deletes the listed files.
        /// </summary>
        public void LancerGenererFichierXmlTPForFacturation(StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            var strXmlReadCmiLocalArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            try
            {
                strXmlReadCmiLocalArg.Initialize();
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmiLocalArg, strArgArg, null, null);
                strXmlReadCmiLocalArg.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiLocalArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                // With bSqlServer false, every lookup in this run goes to the local mdb through
                // cnnMdbXml.
                strXmlReadCmiLocalArg.bSqlServer = false;
                strXmlReadCmiLocalArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiLocalArg.lCpteur = 0;
                strXmlReadCmiLocalArg.lCpteurBis = -100000;
                strXmlReadCmiLocalArg.lCpteurAdd = 0;
                strXmlReadCmiLocalArg.strXmlWriteTP.lNbreFilesXml = 0;
                // Only one file is written: all lines of the window go into a single document,
                // whatever their number.
                strXmlReadCmiLocalArg.strXmlWriteTP.bOneFileXml = true;
                strXmlReadCmiLocalArg.strXmlWriteTP.bFileNameXmlDefini = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bRenvoyerLignesNonRecues = false;
                strXmlReadCmiLocalArg.strXmlWriteTP.bTransfererAllPmd = false;
                string szIdentifApp;
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml = ClassesDAO.Library.vRenvDateDebWithStruArgTrait(strXmlReadCmiLocalArg.strArg.strArgTrait);
                // A missing start date becomes 1 January 1980 and a missing end date becomes 1
                // January 2060. Together these open the window to every line.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml))
                {
                    strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml = DateAndTime.DateSerial(1980, 1, 1);
                }

                strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml = ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strXmlReadCmiLocalArg.strArg.strArgTrait);
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml))
                {
                    strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml = DateAndTime.DateSerial(2060, 1, 1);
                }

                // The collaborator for the export comes from the run arguments and is used for the
                // name, the header and every mdb filter.
                strXmlReadCmiLocalArg.strXmlWriteTP.szCodeCollaboWriteXml = strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm;
                strXmlReadCmiLocalArg.strXmlWriteTP.bProdModifXml = false;
                strXmlReadCmiLocalArg.bBddOpenGiTempsMdbADO = false;
                // The progress display is touched only when the main form can be shown. Otherwise
                // the send runs with no progress text.
                if (ArgumentsDAO.CanFrmMain01BeDisplayed())
                {
                    ArgumentsDAO.CacherControlesFrmMain01();
                    szIdentifApp = "Renvoyer les temps vers la facturation";
                    ArgumentsDAO.SetTitleInFrmMain01(szIdentifApp);
                    {
                        var argTrait = strXmlReadCmiLocalArg.strArg.strArgTrait;
                        // The progress text shows the collaborator code on one line and the two
                        // window dates on the next, separated by a space.
                        string msg = "Collaborateur : " + ClassesDAO.CopyLibrary.szNullVide(argTrait.vszCodeCollaboSiteFrm) + "\r\n";
                        msg += ClassesDAO.Library.szRenvoieDatePourExportCoala(strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml) + Strings.Space(1);
                        msg += ClassesDAO.Library.szRenvoieDatePourExportCoala(strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml);
                        ArgumentsDAO.AffCompteurInFrmMain01(msg);
                    }

                    // The 500 ms pause keeps the progress text on screen long enough to be read
                    // before the send starts.
                    if (ArgumentsDAO.strArg.strArgTrait.bDelayAffFormTpsOthDatFrm == true)
                    { System.Threading.Thread.Sleep(500); }
                }

                // The mdb is opened here because the lock-date lookups below query cnnMdbXml.
                // EnvoyerFichierXmlTPForFacturation opens it again on its own.
                ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiLocalArg);
                // Only the values ENV, NON_ENV and TOUTES are recognised. Any other value leaves
                // iLignesEnvoyeesMdb and the lock date as Initialize set them. For sent lines the
                // lock date comes from Collaborateurs only; the other two choices derive it from
                // Production first.
                switch (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiLocalArg.strArg.strArgTrait.vszStatutLinesTPXmlFrm))
                {
                    case "ENV":
                        {
                            strXmlReadCmiLocalArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Envoyees;
                            strXmlReadCmiLocalArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInTableCol(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
                            break;
                        }
                    case "NON_ENV":
                        {
                            strXmlReadCmiLocalArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.NonEnvoyees;
                            strXmlReadCmiLocalArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInColOrPro(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
                            break;
                        }
                    case "TOUTES":
                        {
                            strXmlReadCmiLocalArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Toutes;
                            strXmlReadCmiLocalArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInColOrPro(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
                            break;
                        }
                }

                // The file type and path type are set inside EnvoyerFichierXmlTPForFacturation,
                // not here.
                this.EnvoyerFichierXmlTPForFacturation(strXmlReadCmiLocalArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm);
                // EnvoyerFichierXmlTPForFacturation has already closed the list file for a send
                // that is not a resend. The open flag makes this second close do nothing.
                CloseFileNameXmlTPInFileTxt(strXmlReadCmiLocalArg.strXMLTPMultisite);
                {
                    var copieFichierXmlV63Temp = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                    copieFichierXmlV63Temp.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmiLocalArg.strArg);
                    // The generated files are copied onward first and the listed files are deleted
                    // afterwards. Swapping these two steps would delete the files before they are
                    // copied.
                    copieFichierXmlV63Temp.SupprimerFilesInLstFilev63(strXmlReadCmiLocalArg.strArg);
                }
            }
            catch (Exception ex)
            {
                // After an error the DOM is released, but the mdb and the list file are not closed
                // on this path.
                strXmlReadCmiLocalArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerGenererFichierXmlTPForFacturation", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This resends one AccRecept file's period under its original name, sharing the caller's
        /// list file and file counter.
        /// </summary>
        public void LancerRenvoyerTempsGiTempsMdbNonRecus(LibrariesBdd.StruTravBdd strTravBddArg)
        {
            var strXmlReadCmiLocalArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strXmlReadCmiLocalArg.Initialize();
                // The run arguments, collaborator and paths all come from the caller's work
                // structure, not from RensStruXmlReadCmiAmi.
                strXmlReadCmiLocalArg.strArg = strTravBddArg.strArg;
                strXmlReadCmiLocalArg.vszCodeCollaboSiteAmi = strTravBddArg.vszCodeCollabo;
                strXmlReadCmiLocalArg.vszPathNameBddMdbSvr = strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb;
                strXmlReadCmiLocalArg.vszPathBaseCollaboSvr = strTravBddArg.vszPathBaseCollabo;
                // bSqlServer is false, so the lookups and the selection use the collaborator's
                // mdb.
                strXmlReadCmiLocalArg.bSqlServer = false;
                strXmlReadCmiLocalArg.strReadXml.bFileXmlASupprimer = false;
                // The caller's list file handle and open flag are borrowed, so every file produced
                // across a batch of resends is appended to a single list file.
                strXmlReadCmiLocalArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = strTravBddArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere;
                strXmlReadCmiLocalArg.strXMLTPMultisite.iNumFileFileGenere = strTravBddArg.strXMLTPMultisite.iNumFileFileGenere;
                strXmlReadCmiLocalArg.strReadXml.iTypeTrait = (int)EnumTraitXmlAmi.XmlImportTemps;
                strXmlReadCmiLocalArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiLocalArg.lCpteur = 0;
                strXmlReadCmiLocalArg.lCpteurBis = -100000;
                strXmlReadCmiLocalArg.lCpteurAdd = 0;
                // The file counter continues from the caller's value, so names built from it stay
                // distinct across the batch.
                strXmlReadCmiLocalArg.strXmlWriteTP.lNbreFilesXml = strTravBddArg.lNbreFilesXml;
                strXmlReadCmiLocalArg.strXmlWriteTP.bOneFileXml = true;
                // With the name already defined, the file reuses the name stored in AccRecept
                // instead of building a new dated one.
                strXmlReadCmiLocalArg.strXmlWriteTP.bFileNameXmlDefini = true;
                strXmlReadCmiLocalArg.strXmlWriteTP.bRenvoyerLignesNonRecues = true;
                strXmlReadCmiLocalArg.strXmlWriteTP.bTransfererAllPmd = false;
                // The window is the one stored with the original file, so the same period is
                // selected again.
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateDebWriteXml = strTravBddArg.vAcrDateDebutTemps;
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateFinWriteXml = strTravBddArg.vAcrDateFinTemps;
                strXmlReadCmiLocalArg.bBddOpenGiTempsMdbADO = false;
                // The mdb is opened first because the lock date below is read from its
                // Collaborateurs table.
                ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiLocalArg);
                strXmlReadCmiLocalArg.strXmlWriteTP.vDateVerrouTemporelWriteXml = this.vRechColDateVerrouInTableCol(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.vszCodeCollaboSiteAmi, false);
                strXmlReadCmiLocalArg.strXmlWriteTP.szCodeCollaboWriteXml = strXmlReadCmiLocalArg.vszCodeCollaboSiteAmi;
                strXmlReadCmiLocalArg.strXmlWriteTP.bProdModifXml = false;
                // Envoyees limits the selection to lines already flagged as sent.
                // FinDeGenerationFichiersXmlOneQry then updates no Production line, because it
                // flags lines only for NonEnvoyees or Toutes.
                strXmlReadCmiLocalArg.strXmlWriteTP.iLignesEnvoyeesMdb = (int)EnumPrpEnvoyeMdb.Envoyees;
                strXmlReadCmiLocalArg.strXmlWriteTP.szFileNameXmlTP = strTravBddArg.vszAcrFileNameXml;
                // With bRenvoyerLignesNonRecues true, the pre-send checks return true with no
                // dialog, an empty selection still writes a header-only file, and
                // EnvoyerFichierXmlTPForFacturation leaves the shared list file open.
                this.EnvoyerFichierXmlTPForFacturation(strXmlReadCmiLocalArg, strXmlReadCmiLocalArg.vszPathNameBddMdbSvr, strTravBddArg.vszPathBaseCollabo);
                ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiLocalArg);
                // The handle, the open flag and the counter are copied back, because this method
                // works on its own structure rather than the caller's.
                strTravBddArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = strXmlReadCmiLocalArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere;
                strTravBddArg.strXMLTPMultisite.iNumFileFileGenere = strXmlReadCmiLocalArg.strXMLTPMultisite.iNumFileFileGenere;
                strTravBddArg.lNbreFilesXml = strXmlReadCmiLocalArg.strXmlWriteTP.lNbreFilesXml;
            }
            catch (Exception ex)
            {
                // On error, the handle, the open flag and the counter are not copied back to the
                // caller's structure.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerRenvoyerTempsGiTempsMdbNonRecus", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This returns the earliest or latest proDate for the current collaborator, as selected by
        /// bDebArg, or null when the recordset has no rows.
        /// </summary>
        public DateTime? vRechDateDebFinForXmlProduction(StruXmlReadCmi strXmlReadCmiArg, bool bDebArg)
        {
            string szRequeteSql;
            ADODB.Recordset rcdPro = new ADODB.RecordsetClass();
            DateTime? vRechDateDebFinForXmlProduction;
            // bDebArg picks min for the window start and max for its end. Each call issues its own
            // query.
            if (bDebArg == true)
            {
                szRequeteSql = "SELECT min(proDate) As date0001 ";
            }
            else
            {
                szRequeteSql = "SELECT max(proDate) As date0001 ";
            }

            szRequeteSql += "FROM Production ";
            // The collaborator code lives in Collaborateurs, so the join turns proNoEnregCol into
            // the code tested in the WHERE clause.
            szRequeteSql += " Inner Join Collaborateurs On Collaborateurs.colNoEnreg = Production.proNoEnregCol";
            szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
            // The query runs on the SQL Server connection in strArg and has no error handler, so
            // errors go to the caller.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPro, szRequeteSql, strXmlReadCmiArg.strArg);
            if (rcdPro.RecordCount > 0)
            {
                vRechDateDebFinForXmlProduction = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPro, "date0001");
            }
            else
            {
                vRechDateDebFinForXmlProduction = default;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdPro);
            return vRechDateDebFinForXmlProduction;
        }

        /// <summary>
        /// This is the same lookup over viewProdModifProduction02. It is limited to rows not yet
        /// transferred unless every row is being transferred.
        /// </summary>
        public DateTime? vRechDateDebFinForXmlProdModif(StruXmlReadCmi strXmlReadCmiArg, bool bDebArg)
        {
            string szRequeteSql;
            ADODB.Recordset rcdPmd = new ADODB.RecordsetClass();
            System.Nullable<DateTime> vRechDateDebFinForXmlProdModif;
            if (bDebArg == true)
            {
                szRequeteSql = "SELECT min(proDate) As date0001 ";
            }
            else
            {
                szRequeteSql = "SELECT max(proDate) As date0001 ";
            }

            szRequeteSql += "FROM viewProdModifProduction02 ";
            szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
            // When every row is being transferred, as in the Maj launcher, the window also covers
            // rows that were already sent.
            if (strXmlReadCmiArg.strXmlWriteTP.bTransfererAllPmd == false)
            {
                szRequeteSql += " And (pmdTransfertXML = 0 Or pmdTransfertXML Is Null) ";
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPmd, szRequeteSql, strXmlReadCmiArg.strArg);
            if (rcdPmd.RecordCount > 0)
            {
                vRechDateDebFinForXmlProdModif = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPmd, "date0001");
            }
            else
            {
                vRechDateDebFinForXmlProdModif = default;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdPmd);
            return vRechDateDebFinForXmlProdModif;
        }

        /// <summary>
        /// Builds one LIGNE_PRODUCTION element from the values in strPrt and appends it to
        /// LST_LIGNES, which objNode01 must hold. objNode02 holds the element while
        /// LibraryXml.AddFragmentLineAmiXml adds the fields, so the field order here is the order
        /// in the file. Strings pass through szNullVide, whole numbers through lNullZero, amounts
        /// through lfNullZero, and dates through the XML date formatter.
        /// </summary>
        private void AddLineProductionXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strReadXml.objNode02 = strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateElement("LIGNE_PRODUCTION");
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNomSite", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProNomSite));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCollaboDateHeureXML", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proGuid", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuid));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "pmdGuid", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtPmdGuid));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proGuidRefTP", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proEtatEnCours", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours));
                // Integer fields go through lNullZero and then szFixWithInteger, so each one is
                // written as a whole number.
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRepriseAN", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProRepriseAN)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proForfaitFD", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProForfaitFD)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNonRevalorisable", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable)));
                // Dates are formatted by szRenvoieDatePourExportXML, the same formatter used for
                // the header dates.
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proDate", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strPrt.vPrtProDate));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeCategorie", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCategorie));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proTypeProduit", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProTypeProduit));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeProduit", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLibelleProduit", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeEntite", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeEntite));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeGroupe", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeCollabo", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeDossier", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeDossier));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeMission", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMission));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLibelleMission", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelleMission));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCodeMillesime", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLieu", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLieu));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLibelle", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLibelle));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proCommentaireFacturation", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation));
                // Decimal amounts are written with 3 decimals and "." as the separator, whatever
                // the local decimal separator is.
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNombre", ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProNombre), 3, ".", true));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proForfaitActivite", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProForfaitActivite)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proQuantiteForfaitActivite", ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite), 3, ".", true));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregProTP", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proPrixRevientTotal", ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal), 3, ".", true));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proPrixVenteTotal", ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal), 3, ".", true));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proMontantTVA_FM", ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM), 3, ".", true));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregLfa", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnreg", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnreg)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLigneNonFacturable", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLigneFacturee", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProLigneFacturee)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proLigneAFacturerAnp", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proJustificatifFM", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.viPrtProJustificatifFM)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidLfa", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidMis", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregMis", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregTac", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregTac)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidTac", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidTac));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregTag", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregTag)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidTag", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidTag));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregAnp", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregAnp)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidAnp", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidAnp));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proNoEnregCoa", ClassesDAO.Library.szFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa)));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proRefGuidCoa", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa));
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "proDateFacturationUlterieure", ClassesDAO.Library.szRenvoieDatePourExportXML(strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure));
                // ACTION_MAJ is always the last field. Its value is I, R, or the ProdModif action,
                // depending on which record handler filled strPrt.
                ClassesDAO.LibraryXml.AddFragmentLineAmiXml(ref strXmlReadCmiArg.strReadXml, "ACTION_MAJ", ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtAction_Maj));
                // These whitespace text nodes give LIGNE_PRODUCTION its indentation.
                // PreserveWhitespace keeps them when the file is saved.
                strXmlReadCmiArg.strReadXml.objNode02.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                // The newline and two tabs go before the line element inside LST_LIGNES, so each
                // LIGNE_PRODUCTION starts on its own indented line.
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objXMLDOMAmi.CreateTextNode("\r\n\t\t"));
                strXmlReadCmiArg.strReadXml.objNode01.AppendChild((System.Xml.XmlNode)strXmlReadCmiArg.strReadXml.objNode02);
                strXmlReadCmiArg.strReadXml.objNode02 = null;
            }
            catch (Exception ex)
            {
                // An error leaves objNode02 pointing at the unattached element. The line is then
                // missing from the file while the record still counts in
                // BoucleGenererFichierXmlTP.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineProductionXmlTP", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Copies the columns common to all three sources from rcdProXml01 into strPrt. Both flags
        /// false means mdb Production, bWithPmdArg means the ProdModif view, and bWithProArg means
        /// the Maj view. Columns that differ between sources are read by the record handlers after
        /// this call.
        /// </summary>
        private void TransfererEnregInStruPrt(StruXmlReadCmi strXmlReadCmiArg, bool bWithPmdArg, bool bWithProArg)
        {
            try
            {
                strXmlReadCmiArg.strPrt.vszPrtProNomSite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNomSite");
                strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCollaboDateHeureXML");
                strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proGuidRefTP");
                // Integer values read with vlNullValueDbADODB are stored as returned.
                // AddLineProductionXmlTP applies lNullZero when it writes them.
                strXmlReadCmiArg.strPrt.viPrtProRepriseAN = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRepriseAN");
                strXmlReadCmiArg.strPrt.viPrtProForfaitFD = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proForfaitFD");
                strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNonRevalorisable");
                strXmlReadCmiArg.strPrt.vPrtProDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proDate");
                // Mdb records carry product and category as Production columns. The SQL views
                // carry them in prd and caf columns.
                if (!bWithProArg && !bWithPmdArg)
                {
                    strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeCategorie");
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proTypeProduit");
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeProduit");
                }
                else
                {
                    // Both SQL views give the product through prd columns. Only the source of the
                    // category differs between them.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "prdCodeProduit");
                    strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "prdTypeProduit");
                    if (bWithProArg)
                    {
                        strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "cafCodeCategorie");
                    }
                    else if (bWithPmdArg)
                    {
                        // Categories come from CategorieFamille when the join found a row, and
                        // otherwise from ProdModif's own copy.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "cafCodeCategorie"))) != 0)
                        {
                            strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "cafCodeCategorie");
                        }
                        else
                        {
                            strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCategorie");
                        }
                    }
                }

                // From here on, the columns have the same names in all three sources, so they are
                // read the same way whatever the flags.
                strXmlReadCmiArg.strPrt.vszPrtProLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLibelle");
                strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCommentaireFacturation");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregProTP");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregTac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregTac");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidTac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidTac");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregTag = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregTag");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidTag = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidTag");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregAnp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregAnp");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidAnp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidAnp");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregCoa");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidCoa");
                strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proDateFacturationUlterieure");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregLfa");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnreg");
                strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLigneFacturee");
                strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLigneAFacturerAnp");
                strXmlReadCmiArg.strPrt.viPrtProJustificatifFM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proJustificatifFM");
                strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLigneNonFacturable");
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnregMis");
                // Amounts are read with vlfNullValueDbADODB and later written with 3 decimals.
                strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proPrixRevientTotal");
                strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proPrixVenteTotal");
                strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proMontantTVA_FM");
                strXmlReadCmiArg.strPrt.vlfPrtProNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proNombre");
                strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proForfaitActivite");
                strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proQuantiteForfaitActivite");
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererEnregInStruPrt", "", default, default, default, default);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fills strPrt from one ProdModif view record and adds its line unless the record is
        /// skipped. The action comes from pmdAction and can become R for a reassignment. The
        /// collaborator code on the line depends on the reassignment and on bXmlForGiTempsMdbFrm.
        /// </summary>
        private void TraiterOneEnregPmdForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                this.TransfererEnregInStruPrt(strXmlReadCmiArg, true, false);
                strXmlReadCmiArg.strPrt.vszPrtAction_Maj = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdAction");
                // The line's proGuid is the Production GUID that the ProdModif row refers to, and
                // pmdGuid is the change's own GUID.
                strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdRefGuidPro");
                strXmlReadCmiArg.strPrt.vszPrtPmdGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdGuid");
                // The entity, group, folder, mission and misCodeMillesime values come from the
                // joined grp, mis and mic columns of the view.
                strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "grpCodeEntite");
                strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "grpCodeGroupe");
                strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misCodeDossier");
                strXmlReadCmiArg.strPrt.vszPrtProCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "micCodeMission");
                strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "micLibelleMission");
                strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misCodeMillesime");
                strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollabo");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misGuid");
                strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidLfa");
                strXmlReadCmiArg.strPrt.vszPrtProLieu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLieu");
                strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proEtatEnCours");
                strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "prdLibelleProduit");
                // confection de la ligne de temps
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollaboNew"))) > 0 && ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollaboNew")) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollabo")))
                {
                    // Take pmdCodeCollabo A and pmdCodeCollaboNew B. In A's pass the line keeps
                    // code A and, for files meant for the mdb, gets action R. In B's pass the line
                    // is given code B.
                    if (strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml == ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollabo")))
                    {
                        if (strXmlReadCmiArg.strArg.strArgTrait.bXmlForGiTempsMdbFrm == true)
                        {
                            strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "R";
                        }
                    }
                    else
                    {
                        strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdCodeCollaboNew");
                    }
                }

                // An empty collaborator code falls back to the one taken from the Collaborateurs
                // join.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo)) == 0)
                {
                    // After this step an empty code can only remain if colCodeCollabo is also
                    // empty.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "colCodeCollabo");
                }

                // For files not meant for the mdb, the joined collaborator code always wins and
                // replaces any reassignment made above.
                if (strXmlReadCmiArg.strArg.strArgTrait.bXmlForGiTempsMdbFrm == false)
                {
                    strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "colCodeCollabo");
                }

                // The && binds tighter than ||. A line is written when it is marked "R", is a
                // deletion, or is not a deletion and still has a Production row. A change whose
                // Production row no longer exists is skipped.
                if (strXmlReadCmiArg.strPrt.vszPrtAction_Maj == "R" || ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdAction") == "D" || ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "pmdAction") != "D" && ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strXmlReadCmiArg.rcdProXml01, "proNoEnreg") == false)
                {
                    this.AddLineProductionXmlTP(strXmlReadCmiArg);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterOneEnregPmdForXmlTP", "", default, default, default, default);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Fills strPrt from one mdb Production record, where every code is a plain column of
        /// Production, and always adds the line.
        /// </summary>
        private void TraiterOneEnregGiTempsMdbForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            // Both flags are false, so the product and category come from Production's own
            // columns.
            TransfererEnregInStruPrt(strXmlReadCmiArg, false, false);
            // Every line from the mdb or from the Maj view is sent as action "I". Only ProdModif
            // lines carry their own action.
            strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";
            strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proGuid");
            // No ProdModif row is involved, so pmdGuid is written empty.
            strXmlReadCmiArg.strPrt.vszPrtPmdGuid = "";
            strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeEntite");
            strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeGroupe");
            strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeDossier");
            strXmlReadCmiArg.strPrt.vszPrtProCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeMission");
            strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeMillesime");
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proCodeCollabo");
            // These columns are read with the TraiterNull variant, which the other modes do not
            // use.
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proRefGuidMis");
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proRefGuidLfa");
            strXmlReadCmiArg.strPrt.vszPrtProLieu = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proLieu");
            strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proEtatEnCours");
            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proLibelleProduit");
            // confection de la ligne de temps
            strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODBTraiterNull(strXmlReadCmiArg.rcdProXml01, "proLibelleMission");
            AddLineProductionXmlTP(strXmlReadCmiArg);
        }

        /// <summary>
        /// Fills strPrt from one viewExportXmlWithPro02 record and always adds the line. Codes come
        /// from the joined grp, mis, mic and col columns.
        /// </summary>
        private void TraiterOneEnregMajBaseMdbForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            // bWithProArg selects the prd product columns and the cafCodeCategorie category of the
            // view.
            TransfererEnregInStruPrt(strXmlReadCmiArg, false, true);
            strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";
            strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proGuid");
            strXmlReadCmiArg.strPrt.vszPrtPmdGuid = "";
            strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "grpCodeEntite");
            strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "grpCodeGroupe");
            strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misCodeDossier");
            strXmlReadCmiArg.strPrt.vszPrtProCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "micCodeMission");
            strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "micLibelleMission");
            strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misCodeMillesime");
            // The collaborator code comes from the Collaborateurs join, not from a Production
            // column.
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "colCodeCollabo");
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "misGuid");
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proRefGuidLfa");
            strXmlReadCmiArg.strPrt.vszPrtProLieu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proLieu");
            strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "proEtatEnCours");
            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdProXml01, "prdLibelleProduit");
            // confection de la ligne de temps
            this.AddLineProductionXmlTP(strXmlReadCmiArg);
        }

        /// <summary>
        /// The time-lock type has no case here, because its files carry no lines.
        /// </summary>
        public void TraiterOneEnregForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            // A type without a case leaves the record unprocessed, but BoucleGenererFichierXmlTP
            // still counts it.
            switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
            {
                case (int)EnumFileNameXmlTP.Pmd:
                    {
                        this.TraiterOneEnregPmdForXmlTP(strXmlReadCmiArg);
                        break;
                    }

                case (int)EnumFileNameXmlTP.ChgtMissionXml:
                    {
                        TraiterOneEnregGiTempsMdbForXmlTP(strXmlReadCmiArg);
                        break;
                    }

                case (int)EnumFileNameXmlTP.Maj:
                    {
                        TraiterOneEnregMajBaseMdbForXmlTP(strXmlReadCmiArg);
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds the AccRecept row for the file just generated, keyed by file name in the mdb.
        /// FinDeGenerationFichiersXmlOneQry calls it only after at least one record went through
        /// the loop.
        /// </summary>
        private void MajTableAccReceptOnMdb(StruXmlReadCmi strXmlReadCmiArg)
        {
            ADODB.Recordset rcdAccRecept = new ADODB.RecordsetClass();
            string szRequeteSql = "SELECT * FROM AccRecept ";
            szRequeteSql = szRequeteSql + "WHERE acrFileNameXml = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP);
            // The lookup runs on cnnMdbXml, which is still open because flagging happens before
            // the mdb is closed.
            ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdAccRecept, szRequeteSql, strXmlReadCmiArg.cnnMdbXml, default, default);
            // There is at most one AccRecept row per file name. If the same name is written again,
            // for example when lines not received are resent under their original name, no
            // duplicate row is added and the existing row is left as it was.
            if (rcdAccRecept.RecordCount == 0)
            {
                rcdAccRecept.AddNew();
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdAccRecept, "acrFileNameXml", strXmlReadCmiArg.strXmlWriteTP.szFileNameXmlTP);
                // acrDateEnvoi is the date from vDateJour at the moment the row is added, after
                // the file has been saved.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdAccRecept, "acrDateEnvoi", ClassesDAO.CopyLibrary.vDateJour());
                // The acknowledgement fields start empty and at 0. They are filled later, when the
                // receipt for this file comes back.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdAccRecept, "acrDateReceptionAR", default);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdAccRecept, "acrReceptionAR", 0);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdAccRecept, "acrDateTraitementFileXml", default);
                // The window dates are taken from strXmlWriteTP, so a start moved back to older
                // unsent lines is the one stored here.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdAccRecept, "acrDateDebutTemps", strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdAccRecept, "acrDateFinTemps", strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdAccRecept, "acrCodeCollabo", strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdAccRecept, "acrEnvoiVersCool", 0);
                // Update writes the new row. When a row already exists, nothing is written.
                rcdAccRecept.Update();
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdAccRecept);
        }

        /// <summary>
        /// This flags the exported rows as transferred or sent, and records the file in AccRecept.
        /// Maj files change nothing.
        /// </summary>
        public void FinDeGenerationFichiersXmlOneQry(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRequeteSql;
            string szDateEnleverUneJournee;
            bool bUpdateProductionOnMdb = false;
            bool bUpdateEnvoyesOnMdb = false;
            szRequeteSql = "";
            // Each type decides what is flagged: ProdModif rows on SQL Server; mdb Production
            // lines and AccRecept for ChgtMissionXml; nothing for Maj or any other type.
            switch (strXmlReadCmiArg.strXmlWriteTP.iTypeFileNameXmlTP)
            {
                case (int)EnumFileNameXmlTP.Pmd:
                    {
                        szRequeteSql = "Update ProdModif Set pmdTransfertXML = ";
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        // This fragment is appended to every UPDATE. Despite its name, it holds
                        // only the "not already transferred" test and the optional pmdNoEnreg cap.
                        szDateEnleverUneJournee = " And IsNull(ProdModif.pmdTransfertXML, 0) <> ";
                        szDateEnleverUneJournee += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        // lNoDernEnregPmd is the highest pmdNoEnreg matched by the three update
                        // filters. It was read before the export recordset was opened, so rows
                        // added to ProdModif while the files were being written stay above the cap
                        // and are not flagged as transferred.
                        if (strXmlReadCmiArg.strXmlWriteTP.lNoDernEnregPmd > 0)
                        {
                            // With a cap of, say, 812, every UPDATE ends with the not-transferred
                            // test, the AND added by AjoutAndSqlWhereFrm, and ProdModif.pmdNoEnreg
                            // <= 812. With a cap of 0, no limit is added.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szDateEnleverUneJournee);
                            szDateEnleverUneJournee += "ProdModif.pmdNoEnreg <= ";
                            szDateEnleverUneJournee += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlNombreTo(strXmlReadCmiArg.strXmlWriteTP.lNoDernEnregPmd));
                        }

                        // Each filter built by szRenvQryForGenerXmlTP runs as its own UPDATE. An
                        // empty filter is skipped, so an update with no WHERE clause can never be
                        // sent.
                        if (Strings.Len(strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1) > 0)
                        {
                            // Each UPDATE runs on the SQL Server connection in strTbaSql, which
                            // stays open in ProdModif mode.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql + strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 + szDateEnleverUneJournee, strXmlReadCmiArg.strArg.strTbaSql, default, default, EnumQUOTED_IDENTIFIER.No);
                        }

                        if (Strings.Len(strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2) > 0)
                        {
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql + strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2 + szDateEnleverUneJournee, strXmlReadCmiArg.strArg.strTbaSql, default, default, EnumQUOTED_IDENTIFIER.No);
                        }

                        if (Strings.Len(strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3) > 0)
                        {
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql + strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3 + szDateEnleverUneJournee, strXmlReadCmiArg.strArg.strTbaSql, default, default, EnumQUOTED_IDENTIFIER.No);
                        }
                        break;
                    }

                case (int)EnumFileNameXmlTP.ChgtMissionXml:
                    {
                        // The mdb work is only marked here and carried out after the switch.
                        bUpdateProductionOnMdb = true;
                        bUpdateEnvoyesOnMdb = true;
                        break;
                    }

                case (int)EnumFileNameXmlTP.Maj:
                    {
                        break;
                    }
            }

            if (bUpdateProductionOnMdb == true)
            {
                // With Envoyees, as in a resend, no Production line is updated.
                if (strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb == (int)EnumPrpEnvoyeMdb.NonEnvoyees || strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb == (int)EnumPrpEnvoyeMdb.Toutes)
                {
                    // The filter string is extended in place, so it keeps the added "not sent"
                    // clause after this call. Only lines still unsent are flagged, which leaves
                    // lines that were already sent untouched when iLignesEnvoyeesMdb is Toutes.
                    strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 = strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1 + " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
                    // -1 is the Access value for True in proLigneEnvoyee. Unsent lines hold 0 or
                    // Null, which matches the test in szRenvSubQryWhereStatusLinesTPXml.
                    szRequeteSql = "Update Production Set proLigneEnvoyee = -1 ";
                    szRequeteSql = szRequeteSql + strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1;
                    object recordsAffected;
                    // The UPDATE runs directly on cnnMdbXml, before BoucleGenererFichierXmlTP
                    // closes the mdb, and not through the SQL Server helper used for ProdModif.
                    strXmlReadCmiArg.cnnMdbXml.Execute(szRequeteSql, out recordsAffected, -1);
                }
            }

            // AccRecept is updated only in ChgtMissionXml mode. That is the mode that writes into
            // the local mdb.
            if (bUpdateEnvoyesOnMdb == true)
            {
                this.MajTableAccReceptOnMdb(strXmlReadCmiArg);
            }
        }

        /// <summary>
        /// This returns the filter for the sent flag. Sent means a value that is neither 0 nor
        /// Null. Toutes and any unknown value add no filter.
        /// </summary>
        private string szRenvSubQryWhereStatusLinesTPXml(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRenvSubQryWhereStatusLinesTPXml;

            // Each non-empty result starts with And, so it can be appended straight after a WHERE
            // clause.
            switch (strXmlReadCmiArg.strXmlWriteTP.iLignesEnvoyeesMdb)
            {
                case (int)EnumPrpEnvoyeMdb.NonEnvoyees:
                    {
                        szRenvSubQryWhereStatusLinesTPXml = " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
                        break;
                    }

                case (int)EnumPrpEnvoyeMdb.Envoyees:
                    {
                        szRenvSubQryWhereStatusLinesTPXml = " And (proLigneEnvoyee <> 0 And proLigneEnvoyee Is Not Null) ";
                        break;
                    }

                case (int)EnumPrpEnvoyeMdb.Toutes:
                    {
                        szRenvSubQryWhereStatusLinesTPXml = "";
                        break;
                    }
                default:
                    {
                        szRenvSubQryWhereStatusLinesTPXml = "";
                        break;
                    }
            }

            return szRenvSubQryWhereStatusLinesTPXml;
        }

        /// <summary>
        /// This returns the WHERE clause for the mdb window, with both dates included. When
        /// bLignesTPOnlyArg is true, the clause is limited to TP lines.
        /// </summary>
        public string szSubQryWhereXmlTPForFacturationOnMdb(StruXmlReadCmi strXmlReadCmiArg, bool bLignesTPOnlyArg)
        {
            string szSubQryWhereXmlTPForFacturationOnMdb = default;
            // The clause starts with a space and Where, so callers can append it directly after a
            // table name, as in SELECT * From Production followed by this text.
            szSubQryWhereXmlTPForFacturationOnMdb = Strings.Space(1) + "Where" + Strings.Space(1) + "Production.proDate >= ";
            // szRenvDateSQL is called with one argument here, while vRechColDateVerrouInColOrPro
            // passes the base flag as a second argument.
            szSubQryWhereXmlTPForFacturationOnMdb += ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateDebWriteXml);
            szSubQryWhereXmlTPForFacturationOnMdb += " And Production.proDate <= ";
            szSubQryWhereXmlTPForFacturationOnMdb += ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strXmlWriteTP.vDateFinWriteXml);
            if (bLignesTPOnlyArg == false)
            {
                szSubQryWhereXmlTPForFacturationOnMdb += " And (Production.proCodeCollabo = ";
                szSubQryWhereXmlTPForFacturationOnMdb += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml);
                szSubQryWhereXmlTPForFacturationOnMdb = szSubQryWhereXmlTPForFacturationOnMdb + Strings.Space(1) + ")" + Strings.Space(1);
            }
            else
            {
                szSubQryWhereXmlTPForFacturationOnMdb += " And Production.proCodeCollabo = ";
                szSubQryWhereXmlTPForFacturationOnMdb += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strXmlWriteTP.szCodeCollaboWriteXml);
                // The TP-only form is used for the latest TP date in bRechExisteTempsInProMdb,
                // which feeds the lock warning.
                szSubQryWhereXmlTPForFacturationOnMdb += " And Production.proCodeCategorie = 'TP' ";
            }

            // For code X with NonEnvoyees and bLignesTPOnlyArg false, the result is Where
            // Production.proDate >= <start> And Production.proDate <= <end> And
            // (Production.proCodeCollabo = 'X' ), followed by the unsent test.
            szSubQryWhereXmlTPForFacturationOnMdb += this.szRenvSubQryWhereStatusLinesTPXml(strXmlReadCmiArg);
            return szSubQryWhereXmlTPForFacturationOnMdb;
        }

        /// <summary>
        /// Raises lNoDernEnregPmd to the highest pmdNoEnreg matched by one update filter. An empty
        /// filter is skipped.
        /// </summary>
        private void RechNoDernEnregPmdForXmlTPOneSelect(StruXmlReadCmi strXmlReadCmiArg, string szQryWhereArg)
        {
            var rcdPmd = new ADODB.RecordsetClass();
            try
            {
                if (Strings.Len(szQryWhereArg) > 0)
                {
                    // The filter text already starts with a space and Where, so it is appended
                    // directly after the table name.
                    string szRequeteSql = "Select Max(pmdNoEnreg) As noEnregMax001 From ProdModif " + szQryWhereArg;
                    // The SQL Server base is opened before each probe that has a filter.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, EnumBaseOpened.BaseGI);
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPmd, szRequeteSql, strXmlReadCmiArg.strArg);
                    // The three filters are probed one after another. The stored value only ever
                    // grows, so it ends as the maximum over all three. A filter that matches no
                    // rows returns Null, which lNullZero turns into 0, and that leaves the value
                    // unchanged.
                    if (rcdPmd.RecordCount > 0 && strXmlReadCmiArg.strXmlWriteTP.lNoDernEnregPmd < ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPmd, "noEnregMax001")))
                    {
                        strXmlReadCmiArg.strXmlWriteTP.lNoDernEnregPmd = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPmd, "noEnregMax001"));
                    }

                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdPmd);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechNoDernEnregPmdForXmlTPOneSelect", "", default, default, default, default);
            }
            finally
            {
            }
        }

        private void RechNoDernEnregPmdForXmlTP(StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The reset is needed because the same structure is reused for each collaborator
                // in ParcourirCollabosProdModif. Without it, the previous collaborator's cap would
                // carry over.
                strXmlReadCmiArg.strXmlWriteTP.lNoDernEnregPmd = 0;
                // For example, if the three filters match records up to 120, none, and up to 95,
                // the cap ends at 120.
                this.RechNoDernEnregPmdForXmlTPOneSelect(strXmlReadCmiArg, strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate1);
                this.RechNoDernEnregPmdForXmlTPOneSelect(strXmlReadCmiArg, strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate2);
                this.RechNoDernEnregPmdForXmlTPOneSelect(strXmlReadCmiArg, strXmlReadCmiArg.strXmlWriteTP.szQryWhereForUpdate3);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechNoDernEnregPmdForXmlTP", "", default, default, default, default);
            }
            finally
            {
            }
        }
    }
}
