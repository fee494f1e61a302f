/*
 * Reads values out of loaded XML documents and builds output XML, working through a read/write
 * record (StruReadXml) passed by reference so that the methods' assignments reach the caller.
 * Loading puts an XmlDocument into that record. The typed getters take the inner text of the first
 * match under one of the record's book nodes and convert it to a date, double, int or string,
 * turning missing or unparsable values into null. The writer methods append indented elements to
 * the root or to objNode02 of the output document held in the same record. Most methods report
 * failures through CopyLibraries with their own name and return null or false; AddElementXmlAmi
 * and the XPath helpers have no such handler. Two XPath helpers rewrite slash paths so that each
 * step carries the prefix default, for documents whose elements sit in a default namespace.
 */
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CalneLia.BillingCore.Database
{
    public class LibraryXml
    {
        /// <summary>
        /// CopyLibraries is built from the settings record passed in and is the error and log
        /// reporter used by every catch block here; CopyLibrary supplies the string, number and
        /// date conversions.
        /// </summary>
        private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; } = null;
        private CopyLibrary CopyLibrary { get; set; } = null;
        private CopyLibraries CopyLibraries { get; set; } = null;
        private CoalaIni CoalaIni { get; set; } = null;
        /// <summary>
        /// CopyLibraries must exist before CoalaIni, which receives it; CopyLibrary takes no
        /// arguments.
        /// </summary>
        public LibraryXml(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR)
        {
            this.DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            this.CopyLibraries = new CopyLibraries(this.DatasCopyFilesOdbcVALBEDOR);
            this.CoalaIni = new CoalaIni(this.DatasCopyFilesOdbcVALBEDOR, this.CopyLibraries);
            this.CopyLibrary = new CopyLibrary();
        }
        /// <summary>
        /// Returns true when the file name's extension, passed through szUcase, equals
        /// szUcase("xml"). Failing that, it returns true when InStr finds szUcase("xml") in
        /// szTypeFileArg with a positive result.
        /// </summary>
        public bool bFileIsTypeXml(string szPathTgiMdbClientArg, string szTypeFileArg)
        {
            bool bFileIsTypeXmlRet = false;
            if (this.CopyLibrary.szUcase(this.CopyLibrary.szExtraitExtensionFromFileName(szPathTgiMdbClientArg)) == this.CopyLibrary.szUcase("xml"))
            {
                bFileIsTypeXmlRet = true;
            }
            else if (this.CopyLibrary.InStr(szTypeFileArg, this.CopyLibrary.szUcase("xml")) > 0)
            {
                bFileIsTypeXmlRet = true;
            }
            return bFileIsTypeXmlRet;
        }

        /// <summary>
        /// Turns node text that has already been extracted into a date. Text that bTesteIsNull
        /// flags yields null before any parsing. iTypeVarArg selects the parser: 10 uses
        /// vRenvoieDateWithDateEbics, 11 uses vRenvoieDateWithAAAAMMJJ and 3 uses
        /// vRenvoieDateWithString. Codes 9 and 12 use the try-parse variant, but only after
        /// IsDateTime accepts the text. Any other code gives null.
        /// </summary>
        public DateTime? vRenvoieUnEltFromXmlCmiForDate(string vszNodeValueArg, int iTypeVarArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                if (!CopyLibrary.bTesteIsNull(vszNodeValueArg))
                {
                    switch (iTypeVarArg)
                    {
                        // Cases 10, 11 and 3 hand the text straight to their parser, with no
                        // IsDateTime pre-check.
                        case 10:
                            return CopyLibrary.vRenvoieDateWithDateEbics(vszNodeValueArg);
                        case 11:
                            return CopyLibrary.vRenvoieDateWithAAAAMMJJ(vszNodeValueArg);
                        case 3:
                            return CopyLibrary.vRenvoieDateWithString(vszNodeValueArg);
                        case 12:
                            if (CopyLibrary.IsDateTime(vszNodeValueArg))
                            {
                                return CopyLibrary.vRenvDateWithTryParseString(vszNodeValueArg);
                            }
                            else
                            {
                                return null;
                            }
                        case 9:
                            if (CopyLibrary.IsDateTime(vszNodeValueArg))
                            {
                                return CopyLibrary.vRenvDateWithTryParseString(vszNodeValueArg);
                            }
                            else
                            {
                                return null;
                            }
                        default:
                            {
                                return null;
                            }
                    }

                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                // The error is reported with the method name and an empty detail, and
                // enumEndPrgExceptionArg is forwarded unchanged; if control comes back here, the
                // result is null.
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vRenvoieUnEltFromXmlCmiForDate", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }
        /// <summary>
        /// Before the numeric test, makes the text use the separator held in
        /// strReadXmlArg.szDecimalSeparator. With ".", the text "12,5" becomes "12.5"; with ",",
        /// the text "12.5" becomes "12,5". Any other setting blanks the text. The result is null
        /// when the text was flagged by bTesteIsNull or rejected by IsNumeric.
        /// </summary>
        public double? vlfRenvoieUnEltFromXmlCmiForNum(ref StruReadXml strReadXmlArg, string vszNodeValueArg, int iTypeVarArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                if (!CopyLibrary.bTesteIsNull(vszNodeValueArg))
                {
                    switch (strReadXmlArg.szDecimalSeparator)
                    {
                        case ".":
                            vszNodeValueArg = CopyLibrary.szReplace(vszNodeValueArg, ",", ".");
                            break;
                        case ",":
                            vszNodeValueArg = CopyLibrary.szReplace(vszNodeValueArg, ".", ",");
                            break;
                        default:
                            vszNodeValueArg = "";
                            break;
                    }
                    if (CopyLibrary.IsNumeric(vszNodeValueArg))
                    {
                        return CopyLibrary.vlfRenvoieVariantDoubleWithString(vszNodeValueArg, true);
                    }
                    else
                    {
                        return null;
                    }

                }

                return null;

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vlfRenvoieUnEltFromXmlCmiForNum", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }
        /// <summary>
        /// Uses the same separator rewrite and null rules as the double variant, but converts
        /// accepted text with vlRenvoieIntegerWithString. The test is IsNumeric, so text such as
        /// "3.5" passes it, and what becomes of the fraction is left to that conversion.
        /// </summary>
        public int? vlRenvoieUnEltFromXmlCmiForNum(ref StruReadXml strReadXmlArg, string vszNodeValueArg, int iTypeVarArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                if (!CopyLibrary.bTesteIsNull(vszNodeValueArg))
                {
                    switch (strReadXmlArg.szDecimalSeparator)
                    {
                        case ".":
                            vszNodeValueArg = CopyLibrary.szReplace(vszNodeValueArg, ",", ".");
                            break;
                        case ",":
                            vszNodeValueArg = CopyLibrary.szReplace(vszNodeValueArg, ".", ",");
                            break;
                        default:
                            vszNodeValueArg = "";
                            break;
                    }
                    if (CopyLibrary.IsNumeric(vszNodeValueArg))
                    {
                        return CopyLibrary.vlRenvoieIntegerWithString(vszNodeValueArg, true, false);
                    }
                    else
                    {
                        return null;
                    }

                }

                return null;

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vlRenvoieUnEltFromXmlCmiForNum", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }
        /// <summary>
        /// Picks a book node from strReadXmlArg: NodeTP reads objBookNodeTP, NodeEntete reads
        /// objBookNode and Node02 reads objBookNode02. szNameFieldArg is evaluated as an XPath
        /// relative to the chosen node, and the inner text of the first match goes through
        /// vszRenvoieVariantChaine with true. No match, or any other enum value, gives null. A null
        /// book node makes SelectNodes throw, which the catch reports before returning null.
        /// </summary>
        private string vszRenvValueNode(ref StruReadXml strReadXmlArg, string szNameFieldArg, EnumEndPrgException enumEndPrgExceptionArg, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode enumReadBookNodeArg)
        {
            try
            {
                switch (enumReadBookNodeArg)
                {
                    case CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeTP:
                        // SelectNodes serves only as an existence test; SelectSingleNode then
                        // returns the first match in document order, so later duplicates are
                        // ignored.
                        if (strReadXmlArg.objBookNodeTP.SelectNodes(szNameFieldArg).Count > 0)
                        {
                            return CopyLibrary.vszRenvoieVariantChaine(System.Convert.ToString(strReadXmlArg.objBookNodeTP.SelectSingleNode(szNameFieldArg).InnerText), true);
                        }
                        else
                        {
                            return null;
                        }

                    case CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete:
                        if (strReadXmlArg.objBookNode.SelectNodes(szNameFieldArg).Count > 0)
                        {
                            return CopyLibrary.vszRenvoieVariantChaine(System.Convert.ToString(strReadXmlArg.objBookNode.SelectSingleNode(szNameFieldArg).InnerText), true);
                        }
                        else
                        {
                            return null;
                        }

                    case CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.Node02:
                        if (strReadXmlArg.objBookNode02.SelectNodes(szNameFieldArg).Count > 0)
                        {
                            return CopyLibrary.vszRenvoieVariantChaine(System.Convert.ToString(strReadXmlArg.objBookNode02.SelectSingleNode(szNameFieldArg).InnerText), true);
                        }
                        else
                        {
                            return null;
                        }

                    default:
                        {
                            return null;
                        }
                }

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vszRenvValueNode", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }

        /// <summary>
        /// Works in two steps: fetch the node text, then parse it by type code. By default it reads
        /// the header node with code 3.
        /// </summary>
        public DateTime? vRenvoieUnEltXmlCmiForDate(ref StruReadXml strReadXmlArg, string szNameFieldArg, int iTypeVarArg = 3, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode enumReadBookNodeArg = CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete)
        {
            try
            {
                var szNodeValue = this.vszRenvValueNode(ref strReadXmlArg, szNameFieldArg, enumEndPrgExceptionArg, enumReadBookNodeArg);
                return this.vRenvoieUnEltFromXmlCmiForDate(szNodeValue, iTypeVarArg, enumEndPrgExceptionArg);

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vRenvoieUnEltXmlCmiForDate", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }
        /// <summary>
        /// Looks up the node text (header node by default) and passes it, with strReadXmlArg, to
        /// the int conversion, which takes the decimal separator from that same record.
        /// </summary>
        public int? vlRenvoieUnEltXmlCmiForNum(ref StruReadXml strReadXmlArg, string szNameFieldArg, int iStartOccurence = 1, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode enumReadBookNode = CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete)
        {
            try
            {
                var szNodeValue = this.vszRenvValueNode(ref strReadXmlArg, szNameFieldArg, enumEndPrgExceptionArg, enumReadBookNode);
                return this.vlRenvoieUnEltFromXmlCmiForNum(ref strReadXmlArg, szNodeValue, iStartOccurence, enumEndPrgExceptionArg);

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vlRenvoieUnEltXmlCmiForNum", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }

        /// <summary>
        /// Same two-step pattern for doubles, but it defaults to objBookNode02 through Node02 and
        /// has no default for the type code or exception mode.
        /// </summary>
        public double? vlfRenvoieUnEltXmlCmiForNum(ref StruReadXml strReadXmlArg, string szNameFieldArg, int iTypeVarArg, EnumEndPrgException enumEndPrgExceptionArg, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode enumReadBookNodeArg = CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.Node02)
        {
            try
            {
                var szNodeValue = this.vszRenvValueNode(ref strReadXmlArg, szNameFieldArg, enumEndPrgExceptionArg, enumReadBookNodeArg);
                return this.vlfRenvoieUnEltFromXmlCmiForNum(ref strReadXmlArg, szNodeValue, iTypeVarArg, enumEndPrgExceptionArg);

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vlfRenvoieUnEltXmlCmiForNum", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }

        /// <summary>
        /// Empty or null values come back as null, never as an empty string. iStartOccurence is not
        /// used.
        /// </summary>
        public string vszRenvoieUnEltXmlCmiForString(ref StruReadXml strReadXmlArg, string szNameFieldArg, int iStartOccurence = 2, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode enumReadBookNode = CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete)
        {
            try
            {
                var szNodeValue = vszRenvValueNode(ref strReadXmlArg, szNameFieldArg, enumEndPrgExceptionArg, enumReadBookNode);
                if (!CopyLibrary.bTesteIsNull(szNodeValue))
                {
                    return szNodeValue;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "vszRenvoieUnEltXmlCmiForString", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }

        /// <summary>
        /// Fallback used after XmlDocument.Load(path) has thrown an XmlException. Reading through a
        /// StreamReader lets the reader choose the text encoding (from a byte order mark, otherwise
        /// UTF-8), and loading from a TextReader then disregards the encoding named in the XML
        /// declaration. The using block disposes of the reader before success is reported.
        /// </summary>
        private bool bLoadXMLFilesCmiAmiStreamReader(ref StruReadXml strReadXmlArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            var bLoadXMLFilesCmiAmiStreamReaderRet = default(bool);

            try
            {
                using (var sr = new StreamReader(strReadXmlArg.szPathFileNameXmlRead))
                {
                    // A fresh XmlDocument replaces whatever the first attempt left in
                    // objXMLDOMCmi, so nothing from that attempt is reused.
                    strReadXmlArg.objXMLDOMCmi = new XmlDocument();
                    strReadXmlArg.objXMLDOMCmi.Load(sr);
                }
                bLoadXMLFilesCmiAmiStreamReaderRet = true;
                return bLoadXMLFilesCmiAmiStreamReaderRet;

            }
            catch (Exception ex)
            {
                // On failure the document reference is cleared, so callers that test it see no
                // document, and the file path goes into the report as detail.
                bLoadXMLFilesCmiAmiStreamReaderRet = false;
                strReadXmlArg.SetObjXMLDOMCmiToNull();
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bLoadXMLFilesCmiAmiStreamReader", CopyLibrary.szNullVide(strReadXmlArg.szPathFileNameXmlRead), EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
                return bLoadXMLFilesCmiAmiStreamReaderRet;
            }
        }

        /// <summary>
        /// Loads szPathFileNameXmlRead into objXMLDOMCmi and returns whether this worked. An
        /// XmlException on the direct load is not reported here; it triggers the StreamReader
        /// retry, whose own reporting and result then apply. Any other exception, such as a missing
        /// file, clears the document, is reported with the path and gives false.
        /// </summary>
        public bool bLoadXMLFilesCmiAmi(ref StruReadXml strReadXmlArg, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.Yes)
        {
            var bLoadXMLFilesCmiAmiRet = default(bool);

            try
            {
                // When the development flag is set, each load attempt is first written as an
                // information entry to the temporary error log, before anything can fail.
                if (this.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                {
                    this.CopyLibraries.logErreur("MdbDAO", "bLoadXMLFilesCmiAmi : " + CopyLibrary.szNullVide(strReadXmlArg.szPathFileNameXmlRead), null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }

                // The new document is assigned before Load, so the record holds this instance even
                // if Load throws; each catch branch then replaces it or clears it.
                strReadXmlArg.objXMLDOMCmi = new XmlDocument();
                strReadXmlArg.objXMLDOMCmi.Load(strReadXmlArg.szPathFileNameXmlRead);
                bLoadXMLFilesCmiAmiRet = true;
            }
            catch (XmlException)
            {
                bLoadXMLFilesCmiAmiRet = bLoadXMLFilesCmiAmiStreamReader(ref strReadXmlArg, enumEndPrgExceptionArg, enumAffDialogExceptionArg);
            }

            catch (Exception ex)
            {
                bLoadXMLFilesCmiAmiRet = false;
                strReadXmlArg.SetObjXMLDOMCmiToNull();
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bLoadXMLFilesCmiAmi", CopyLibrary.szNullVide(strReadXmlArg.szPathFileNameXmlRead), EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
                return bLoadXMLFilesCmiAmiRet;

            }

            return bLoadXMLFilesCmiAmiRet;

        }




        /// <summary>
        /// Fills the two header values from DATE_TRAITEMENT and VERSION under objBookNode. Each
        /// value is null when its element is missing or empty, and both reads pass
        /// EnumEndPrgException.Yes.
        /// </summary>
        public void ReadDatasEnteteXmlStruDatasEnteteXml(ref StruReadXml strReadXmlArg, ref CalneLia.BillingCore.ConstantsTypes.StruDatasEnteteXml strDatasEnteteXmlArg)
        {
            strDatasEnteteXmlArg.vszDateTraitementXml = this.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "DATE_TRAITEMENT", 2, EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
            strDatasEnteteXmlArg.vszNoVersionXml = this.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "VERSION", 2, EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
        }

        /// <summary>
        /// Appends an element named szFieldNameArg as the next child of objRoot in objXMLDOMAmi,
        /// preceded by a newline-and-tab text node for indentation. objNode01 serves only as
        /// scratch and is null again on return. With no catch here, an invalid element name or a
        /// null root raises an exception to the caller.
        /// </summary>
        public void AddElementXmlAmi(ref StruReadXml strReadXmlArg, string szFieldNameArg, string szContenuFieldArg)
        {
            strReadXmlArg.objRoot.AppendChild(strReadXmlArg.objXMLDOMAmi.CreateTextNode(Environment.NewLine + "\t"));
            strReadXmlArg.objNode01 = strReadXmlArg.objXMLDOMAmi.CreateElement(szFieldNameArg);
            strReadXmlArg.objNode01.AppendChild(strReadXmlArg.objXMLDOMAmi.CreateTextNode(Environment.NewLine + "\t"));
            // Assigning InnerText leaves the element with a single text node holding
            // szContenuFieldArg, escaped as text when the document is written.
            strReadXmlArg.objNode01.InnerText = szContenuFieldArg;
            strReadXmlArg.objRoot.AppendChild(strReadXmlArg.objNode01);
            strReadXmlArg.objNode01 = null;
        }

        /// <summary>
        /// Adds one child element to objNode02, which the caller must already have pointed at the
        /// parent element. When bForcerMajusculesArg is true, the name first goes through szUcase.
        /// For ("Code", "A1") it appends a newline plus three tabs, then
        /// &lt;Code&gt;A1&lt;/Code&gt;, one indentation level deeper than AddElementXmlAmi. Errors
        /// are reported with EnumEndPrgException.Yes; if control comes back, the method simply
        /// returns.
        /// </summary>
        public void AddFragmentLineAmiXml(ref StruReadXml strReadXmlArg, string szFieldArg, string szValueArg, bool bForcerMajusculesArg = false)
        {
            try
            {
                if (!bForcerMajusculesArg)
                {
                    strReadXmlArg.objNode03 = strReadXmlArg.objXMLDOMAmi.CreateElement(szFieldArg);
                }
                else
                {
                    strReadXmlArg.objNode03 = strReadXmlArg.objXMLDOMAmi.CreateElement(CopyLibrary.szUcase(szFieldArg));
                }
                strReadXmlArg.objNode03.InnerText = szValueArg;
                strReadXmlArg.objNode02.AppendChild(strReadXmlArg.objXMLDOMAmi.CreateTextNode(Environment.NewLine + "\t\t\t"));
                strReadXmlArg.objNode02.AppendChild(strReadXmlArg.objNode03);
                strReadXmlArg.objNode03 = null;

            }
            catch (Exception ex)
            {
                this.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFragmentLineAmiXml", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Replaces each slash with "//default:", so "/Doc/Amt" becomes
        /// "//default:Doc//default:Amt", matching each step at any depth below the previous one. A
        /// path without a leading slash keeps its first step unprefixed: "Doc/Amt" becomes
        /// "Doc//default:Amt". The namespace manager used with the result must map default to the
        /// document's namespace URI.
        /// </summary>
        public string szRenvXPathWith02Default(string xpath)
        {
            return xpath.Replace("/", "//default:");
        }
        /// <summary>
        /// Same rewrite using ".//default:", so the search runs from the context node instead of
        /// the document root: "/Amt" becomes ".//default:Amt".
        /// </summary>
        public string szRenvXPathWithPoint02Default(string xpath)
        {
            return xpath.Replace("/", ".//default:");
        }
        /// <summary>
        /// Walks a slash-separated path one step at a time from objBookNode. For "Doc/Amt/Val" it
        /// selects .//default:Doc, then .//default:Amt beneath that, then .//default:Val beneath
        /// that. A step that finds nothing leaves currentNode unchanged, so the next step searches
        /// from the same node. Null comes back when the last step finds nothing or the path has no
        /// non-empty steps.
        /// </summary>
        public XmlNode GetSelectSingleNodeWithXPath(XmlNode objBookNode, string xpath, XmlNamespaceManager nsManager)
        {
            char[] separators = { '/' };
            List<string> xpathSegments;

            XmlNode currentNode = objBookNode;

            // Split your XPath expression into individual element and attribute names
            xpathSegments = xpath.Split(separators, StringSplitOptions.RemoveEmptyEntries).ToList();

            // Create a prefixed XPath expression using the XmlNamespaceManager
            for (int i = 0; i < xpathSegments.Count; i++)
            {
                string xpathSegment = xpathSegments[i];
                // Each segment gets its own leading slash so the rewrite produces a single
                // ".//default:" step relative to currentNode. An nsManager without the prefix
                // default makes this call throw, and nothing here catches it.
                XmlNode foundNode = currentNode.SelectSingleNode(szRenvXPathWithPoint02Default("/" + xpathSegment), nsManager);

                if (foundNode != null)
                {
                    if (i == xpathSegments.Count - 1)
                    {
                        return foundNode; // Return the last found element as XmlNode
                    }
                    else
                    {
                        currentNode = foundNode; // Move to the next level of nodes
                    }
                }
            }
            return null;
        }
    }
}
