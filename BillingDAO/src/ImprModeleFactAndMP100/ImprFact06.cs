/*
 * Builds the JSON data file used to print invoices. The text goes into an in-memory StringBuilder
 * through Newtonsoft.Json and is copied to disk only at the end. Every call shares one
 * StruImprFactures passed by ref: its strFactureXml holds the writer chain (a JsonTextWriter over
 * a StringWriter over a StringBuilder, plus a StreamWriter on the target file) and one
 * StruFactureJson per list, each with an open flag and a row count. Row writers open the file, the
 * invoice object and their own list lazily, on first use. The WriteDatasJsonEndOfArray methods
 * close each list, AddLineInListeEntetePiedFactureJsonForModelisation adds the header and footer
 * fields and closes the invoice, and WriteDatasJsonInFileFactureModelisation closes the root and
 * writes the file. Failures show an error dialog and return false instead of throwing.
 */
namespace BillingDAO.ImprModeleFactAndMP100
{
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Properties;
    using Newtonsoft.Json;
    using CalneLia.BillingCore.Database;
    using System;
    using System.Data.Odbc;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Writes one invoice data file as indented JSON: a root object whose "$resources" array holds
    /// one object per invoice, with nested line, annex, schedule and VAT lists. The text is built
    /// in memory and only written to disk when the root is closed.
    /// </summary>
    public class ImprFact06
    {
        /// <summary>
        /// Supplies the DatasCopyFilesOdbcVALBEDOR value handed to the helper objects and to
        /// AppliFiltrePrcp01. It also holds the strFiltrePrcp01 structure that
        /// RechPathFileNameFilesJsonFacture passes by ref.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every shared helper used here: CopyLibraries for file checks, folders
        /// and error dialogs; CopyLibrary and Library for null handling, rounding, dates and flag
        /// conversion; the ini helper for the temporary print folder; and ImprFact01 for credit
        /// note handling.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// The helper objects are created once here and shared by every invoice written through
        /// this instance.
        /// </summary>
        public ImprFact06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The helper creation below reads the ArgumentsDAO and ClassesDAO properties, not the
            // parameters. These two assignments must therefore come first, or those constructors
            // would read null properties.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            // Built from the same DatasCopyFilesOdbcVALBEDOR value that each call to
            // RechPathFileNameFilesJsonFacture later gives to its own AppliFiltrePrcp01.
            this.ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ReecritAjoutEnreg01 and Devise01 receive the same two shared objects as this class,
            // so they work from the same arguments and the same helper set.
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            this.Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }



        #region TestJson
        /// <summary>
        /// Test writer that builds a fixed JSON sample in memory, then writes it to a fixed path on
        /// drive C. Any existing file there is deleted first.
        /// </summary>
        private void WriteJson()
        {
            // Receives the whole JSON text. Only its final content goes to the file, in a single
            // write.
            StringBuilder sb = new StringBuilder();
            // A fixed test target at the root of drive C, unrelated to any invoice data or to the
            // temporary print folder used by the invoice writers.
            string szPathFileName = "c:\\essai.json";

            // The file is deleted before the StreamWriter opens it, so each run starts from an
            // empty file.
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName, EnumAffDialogException.No))
            {
                // Kill accepts wildcard patterns. This path has none, so it removes only that one
                // file.
                Microsoft.VisualBasic.FileSystem.Kill(szPathFileName);
            }

            // Wraps the StringBuilder above, so everything the JSON writer produces lands in sb
            // and not in the file.
            using (StringWriter stringWriter = new StringWriter(sb))
            {
                // Opening this StreamWriter creates or truncates the file at once, before any JSON
                // exists. With no encoding given, it writes UTF-8.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(szPathFileName))
                {
                    // The JSON is written into the StringBuilder, not into the file. The file only
                    // receives the text once this writer has closed every object and array.
                    using (JsonTextWriter writer = new JsonTextWriter(stringWriter))
                    {
                        //ecrit un json sb
                        writer.Formatting = Newtonsoft.Json.Formatting.Indented;

                        // Opens the root object. The finished text has the shape {"Ordinateurs":
                        // {"CPU", "PSU", "Drives": [three objects]}}, laid out on separate
                        // indented lines.
                        writer.WriteStartObject();
                        // The single root property. The object started next becomes its value.
                        writer.WritePropertyName("Ordinateurs");
                        writer.WriteStartObject();
                        // Each WritePropertyName must be followed by exactly one value or
                        // container. Writing two names in a row makes the JSON writer throw.
                        writer.WritePropertyName("CPU");
                        writer.WriteValue("Intel");
                        writer.WritePropertyName("PSU");
                        writer.WriteValue("500W");
                        // The value of Drives is an array, so the objects that follow are
                        // anonymous elements with no property name of their own.
                        writer.WritePropertyName("Drives");
                        writer.WriteStartArray();
                        // First array element, holding DiskName and Capacite. The WriteEndObject
                        // below it closes it before the next element starts.
                        writer.WriteStartObject();
                        writer.WritePropertyName("DiskName");
                        writer.WriteValue("DVD read/writer");
                        writer.WritePropertyName("Capacite");
                        writer.WriteValue("200Go");
                        writer.WriteEndObject();
                        // Second element, with the same two keys in the same order.
                        writer.WriteStartObject();
                        writer.WritePropertyName("DiskName");
                        writer.WriteValue("500 gigabyte hard drive");
                        writer.WritePropertyName("Capacite");
                        writer.WriteValue("300Go");
                        writer.WriteEndObject();
                        // Third and last element. After it closes, the array is the innermost open
                        // container again.
                        writer.WriteStartObject();
                        writer.WritePropertyName("DiskName");
                        writer.WriteValue("200 gigabype hard drive");
                        writer.WritePropertyName("Capacite");
                        writer.WriteValue("400Go");
                        writer.WriteEndObject();
                        // WriteEnd closes the innermost open container, which here is the "Drives"
                        // array.
                        writer.WriteEnd();
                        // Closes the Ordinateurs object. The next WriteEndObject then closes the
                        // root, leaving nothing open.
                        writer.WriteEndObject();
                        // With the root closed the text is complete JSON. Disposing the writer
                        // also disposes stringWriter, and its own using block later disposes it
                        // again, which has no further effect.
                        writer.WriteEndObject();
                    }
                    // The writer is disposed by this point. The StringBuilder still holds the full
                    // text, so it can be read back.
                    file.Write(stringWriter.GetStringBuilder().ToString());
                }

            }
        }
        /// <summary>
        /// Test writer that saves a one-element XML document with two attributes to a fixed path on
        /// drive C.
        /// </summary>
        private void WriteVariablesInFigalneVoXFactureEntetePied()
        {
            // Same fixed path as writeXml, so each of the two test methods replaces the file the
            // other one left.
            string szPathFileName = "c:\\essai.xml";

            // The check runs with EnumAffDialogException.No. When it reports no file, the delete
            // is simply skipped.
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName, EnumAffDialogException.No))
            {
                Microsoft.VisualBasic.FileSystem.Kill(szPathFileName);
            }

            // The document is built entirely in memory. Nothing touches the disk until it is
            // written through the XmlWriter further down.
            XmlDocument monDocXml = new XmlDocument();
            // Creating the element does not place it in the tree. The AppendChild below makes it
            // the document element.
            XmlElement Classe = monDocXml.CreateElement("classe");
            
            // An XML document accepts only one element at its top level, so this element is the
            // single root.
            monDocXml.AppendChild(Classe);
            // Création du premier attribut
            XmlAttribute attt;
            // The same variable is reused for both attributes. Each CreateAttribute returns a new
            // node, so the first attribute stays attached after the variable is reassigned.
            attt = monDocXml.CreateAttribute("nom");
            attt.Value = "nomClasse";
            // Attributes come out in the order they are appended: nom first, then nomAbrege.
            Classe.Attributes.Append(attt);

            // Ajout du deuxième attribut
            attt = monDocXml.CreateAttribute("nomAbrege");
            // With both attributes set, the saved element is classe with nom="nomClasse" and
            // nomAbrege="nomAbregeNom", and it has no child content.
            attt.Value = "nomAbregeNom";
            Classe.Attributes.Append(attt);
            // Enregistrement du fichier XML
            XmlWriter xmlWriter = XmlWriter.Create(szPathFileName);
            // WriteTo sends the whole document, root element and attributes, through the writer.
            // The Close that follows flushes it to the file.
            monDocXml.WriteTo(xmlWriter);
            // Fermeture du fichier XML
            xmlWriter.Close();
        }
        /// <summary>
        /// Test writer that builds a nested XML sample through XmlTextWriter. Every
        /// WriteStartElement needs a matching WriteEndElement before WriteEndDocument.
        /// </summary>
        private void writeXml()
        {
            // Same fixed path as the previous test method. The delete below removes whichever of
            // the two test files was written last.
            string szPathFileName = "c:\\essai.xml";
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName, EnumAffDialogException.No))
            {
                Microsoft.VisualBasic.FileSystem.Kill(szPathFileName);
            }

            // A null encoding makes XmlTextWriter use its default encoding.
            XmlTextWriter writer = new XmlTextWriter(szPathFileName, null);
            // Indented output puts each element on its own line, nested two spaces per level by
            // default.
            writer.Formatting = System.Xml.Formatting.Indented;
            // Writes the XML declaration. It has to come before the first element.
            writer.WriteStartDocument();
            // Root element. The three WriteEndElement calls after the VariableChaine element close
            // the inner tiroir, the outer tiroir and then this element.
            writer.WriteStartElement("Classe");
            // A null prefix and a null namespace give a plain attribute that belongs to no
            // namespace.
            writer.WriteAttributeString(null, "nom", null, "FraisMissionSite2");
            writer.WriteAttributeString(null, "nomAbrege", null, "frmisit2");
            // Outer tiroir, a child of Classe.
            writer.WriteStartElement("tiroir");
            // An empty string still writes the attribute, as nom="".
            writer.WriteAttributeString(null, "nom", null, "");
            writer.WriteAttributeString(null, "estTransparent", null, "0");
            // Inner tiroir, nested inside the outer one and carrying its own name and
            // estTransparent value.
            writer.WriteStartElement("tiroir");
            writer.WriteAttributeString(null, "nom", null, "Frais de Mission I");
            writer.WriteAttributeString(null, "estTransparent", null, "0");
            // VariableDate and VariableChaine are siblings, both children of the inner tiroir.
            writer.WriteStartElement("VariableDate");
            writer.WriteAttributeString(null, "nom", null, "adteDebut");
            writer.WriteAttributeString(null, "intitule", null, "date de début :");
            // Closes VariableDate. Having no content, it is written as a self-closing element.
            writer.WriteEndElement();
            // Second child of the inner tiroir, opened only after the first one has been closed.
            writer.WriteStartElement("VariableChaine");
            writer.WriteAttributeString(null, "nom", null, "varChaine");
            writer.WriteAttributeString(null, "intitule", null, "Une variable chaine");
            writer.WriteEndElement();
            // Closes the inner tiroir.
            writer.WriteEndElement();
            // Closes the outer tiroir.
            writer.WriteEndElement();
            // Closes Classe, so every start now has a matching end.
            writer.WriteEndElement();
            // Ends the document. An element still open at this point would be closed here.
            writer.WriteEndDocument();
            // Close flushes the buffered text and releases the file.
            writer.Close();
        }
        #endregion



        #region FactureXmlJson

        /// <summary>
        /// Loads the main filter only once for each StruImprFactures. After the first call,
        /// bFileXmlLoad stays true and later calls do nothing.
        /// </summary>
        public void RechPathFileNameFilesJsonFacture(ref StruImprFactures strImprFacturesArg)
        {
            // A new filter helper is created on every call, before the flag is checked, from the
            // DatasCopyFilesOdbcVALBEDOR value.
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // recherche struFiltrePrcp01
            if (strImprFacturesArg.bFileXmlLoad == false)
            {
                // The filter structure held by ArgumentsDAO is passed by ref. The called method
                // may therefore change that shared copy, as well as return the value stored on
                // this invoice state.
                strImprFacturesArg.strFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

                // Set only after the lookup returns. If the lookup throws, the flag stays false
                // and the next call tries again.
                strImprFacturesArg.bFileXmlLoad = true;
            }
        }

        #region procedure d'ouverture ecriture entete
        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal and ignores the success flag.
        /// </summary>
        public void CreateEnteteJsonFacture(ref StruFactureXml strFactureXmlArg, String szLibelleDescriptionArg)
        {
            // Passes EnumEndPrgException.No to the full overload and discards its bool, so a
            // failed opening cannot be seen by callers of this form.
            CreateEnteteJsonFacture(ref strFactureXmlArg, szLibelleDescriptionArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Opens the output for one file: it deletes any old file, then builds an in-memory JSON
        /// writer. It writes the root "{", the "$descriptor" and an open "$resources" array. That
        /// array stays open until WriteDatasJsonInFileJsonEntetePiedFacture closes it. On any
        /// exception the error dialog is shown and false is returned.
        /// </summary>
        public bool CreateEnteteJsonFacture(ref StruFactureXml strFactureXmlArg, String szLibelleDescriptionArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Every step, from the delete to the first JSON tokens, is inside this try, so any
            // failure along the way ends as a false result.
            try
            {

                // Runs without a dialog. A file left by an earlier print of the same record is
                // removed here.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strFactureXmlArg.szPathFileNameJson, EnumAffDialogException.No))
                {
                    // The delete happens before the new StreamWriter opens the same path.
                    Microsoft.VisualBasic.FileSystem.Kill(strFactureXmlArg.szPathFileNameJson);
                }

                // Each call replaces the builder held by the shared structure, so text from an
                // earlier file cannot carry over into this one.
                strFactureXmlArg.objStringBuilder = new StringBuilder();
                // The StringWriter is kept in the structure so the final flush can read its
                // builder back after the JSON writer is closed.
                strFactureXmlArg.objStringWriter = new StringWriter(strFactureXmlArg.objStringBuilder);
                // The file is opened for overwrite (append = false) in code page 1252. Characters
                // that code page cannot hold cannot be kept as written.
                strFactureXmlArg.objStreamWriter = new System.IO.StreamWriter(strFactureXmlArg.szPathFileNameJson, false, Encoding.GetEncoding(1252));
                // The JSON goes to the StringWriter, so nothing reaches the file until the final
                // flush.
                strFactureXmlArg.objJsonTextWriter = new JsonTextWriter(strFactureXmlArg.objStringWriter);
                // Indented output uses two spaces per nesting level by default. Every invoice,
                // list and row object therefore sits on its own lines.
                strFactureXmlArg.objJsonTextWriter.Formatting = Newtonsoft.Json.Formatting.Indented;

                // The root object. It stays open across all later calls until
                // WriteDatasJsonInFileJsonEntetePiedFacture closes it.
                strFactureXmlArg.objJsonTextWriter.WriteStartObject();

                // "$descriptor" must come before "$resources" in the root object. The reader sees
                // the fields in the order they are written.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "$descriptor", szLibelleDescriptionArg, enumEndPrgExceptionArg) == false)
                    return false;

                // The array stays open across calls. Each invoice later becomes one object inside
                // it.
                strFactureXmlArg.objJsonTextWriter.WritePropertyName("$resources");
                strFactureXmlArg.objJsonTextWriter.WriteStartArray();

                // On success the root object and its $resources array are both open, with the
                // array innermost. InitializeObjectOneFactureJson expects exactly this state.
                return true;
            }
            catch (System.Exception ex)
            {
                // The caller's EnumEndPrgException value is passed to the error dialog helper,
                // along with the method name for the log.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CreateEnteteJsonFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                // InitialiserFileJsonFactureEntetePied sets its flag before calling here, so this
                // false result does not cause a second attempt on later writes.
                return false;
            }

        }
        #endregion

        #region procedures d'ajout d'attributs
        /// <summary>
        /// Short forms that use NePasQuitterSiErreurFatal and drop the success flag. A failure
        /// still shows the dialog but does not stop the caller.
        /// </summary>
        public void AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, string szValueArg)
        {
            // String short form. Overload resolution picks it for a string argument, and the full
            // form's result is dropped.
            AddFragmentLineJsonFactureJson(ref strFactureXmlArg, szFieldArg, szValueArg, EnumEndPrgException.No);
        }

        public void AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, int lValueArg)
        {
            // Integer short form, with the same pattern of forwarding EnumEndPrgException.No. No
            // short form exists for double or double? values, so those always go through the full
            // overloads.
            AddFragmentLineJsonFactureJson(ref strFactureXmlArg, szFieldArg, lValueArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Each overload writes one name/value pair into the object that is open now. Calling it
        /// while an array is open makes the writer throw, and that ends up in the catch block.
        /// </summary>
        public bool AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, double lfValueArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // A failure in either the name or the value write ends in the catch below, and the
            // caller then gets false.
            try
            {
                // The name goes first. The writer checks at this point that an object, not an
                // array, is the innermost container.
                strFactureXmlArg.objJsonTextWriter.WritePropertyName(szFieldArg);
                // A JSON number written from a double always has a decimal part: 12 is written as
                // 12.0, and 12.5 as 12.5.
                strFactureXmlArg.objJsonTextWriter.WriteValue(lfValueArg);

                return true;
            }
            catch (System.Exception ex)
            {
                // Every overload reports under the same method name, so the log does not say which
                // value type failed.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFragmentLineJsonFactureJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        /// <summary>
        /// For a null value, Newtonsoft.Json writes a JSON null rather than 0.
        /// </summary>
        public bool AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, double? lfValueArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                strFactureXmlArg.objJsonTextWriter.WritePropertyName(szFieldArg);
                // A non-null value is written exactly as by the plain double overload, so 7
                // becomes 7.0.
                strFactureXmlArg.objJsonTextWriter.WriteValue(lfValueArg);

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFragmentLineJsonFactureJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// String overload. A null string is written as JSON null, and quotes, backslashes and
        /// control characters are escaped by the writer.
        /// </summary>
        public bool AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, string szValueArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                //ecrit un json sb
                strFactureXmlArg.objJsonTextWriter.WritePropertyName(szFieldArg);
                // Characters outside ASCII are written unescaped. How they end up on disk
                // therefore depends on the code page 1252 encoding of the StreamWriter.
                strFactureXmlArg.objJsonTextWriter.WriteValue(szValueArg);

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFragmentLineJsonFactureJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// Integer overload. The value is written as a JSON number with no decimal point, so 3
        /// stays 3 and does not become 3.0.
        /// </summary>
        public bool AddFragmentLineJsonFactureJson(ref StruFactureXml strFactureXmlArg, String szFieldArg, int lValueArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                //ecrit un json sb
                strFactureXmlArg.objJsonTextWriter.WritePropertyName(szFieldArg);
                strFactureXmlArg.objJsonTextWriter.WriteValue(lValueArg);

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFragmentLineJsonFactureJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        #endregion procedures d'ajout d'attributs
        #region procedures de fin de lignes
        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal and ignores the result.
        /// </summary>
        public void WriteDatasJsonInFileJsonEntetePiedFacture(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg)
        {
            // Forwards EnumEndPrgException.No and drops the bool, so a failed flush is shown only
            // through the dialog.
            WriteDatasJsonInFileJsonEntetePiedFacture(ref strFactureXmlArg, ref strFactureJsonArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Finishes the file: it closes "$resources", adds "$totalResults", closes the root and
        /// copies the whole text into the file. It does this only when a file was started
        /// (bInitialisationFileJson). A second call, or a call before any write, does nothing and
        /// returns true.
        /// </summary>
        public bool WriteDatasJsonInFileJsonEntetePiedFacture(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // The whole close-and-flush sequence is guarded. An exception partway through returns
            // false with the file not fully written.
            try
            {
                // Every list and invoice object opened inside "$resources" must already be closed
                // here. Otherwise WriteEnd would close the wrong container.
                if (strFactureXmlArg.bInitialisationFileJson == true)
                {
                    // fermeture du resource array
                    strFactureXmlArg.objJsonTextWriter.WriteEnd();

                    // ajout du noeud totalResource avec le compte des comptes
                    AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "$totalResults", ClassesDAO.CopyLibrary.lNullZero(strFactureJsonArg.lNbreOccurences));

                    // fermeture du premier objet (object)
                    strFactureXmlArg.objJsonTextWriter.WriteEndObject();
                    // Closing the JsonTextWriter also closes the StringWriter under it. Its
                    // StringBuilder can still be read on the next line.
                    strFactureXmlArg.objJsonTextWriter.Close();

                    // ecriture des datas json dans fichier
                    strFactureXmlArg.objStreamWriter.Write(strFactureXmlArg.objStringWriter.GetStringBuilder().ToString());

                    // fermeture des fichiers
                    strFactureXmlArg.objStreamWriter.Close();
                    // Closes the StringWriter after the JsonTextWriter close above has already
                    // closed it. A second close of a StringWriter has no further effect.
                    strFactureXmlArg.objStringWriter.Close();

                    // Resetting the flag lets the next invoice open a new file through
                    // InitialiserFileJsonFactureEntetePied.
                    strFactureXmlArg.bInitialisationFileJson = false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonInFileJsonEntetePiedFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion procedures de fin de lignes


        #region procedures de d'initialisation


        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal.
        /// </summary>
        private void InitialiserFileJsonFactureEntetePied(ref StruImprFactures strImprFacturesArg)
        {
            // Forwards EnumEndPrgException.No and discards the result. Callers of this form, such
            // as the list opener, cannot see a failed file creation.
            InitialiserFileJsonFactureEntetePied(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Starts the file the first time any writer needs it, and does nothing after that.
        /// </summary>
        private bool InitialiserFileJsonFactureEntetePied(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // The flag lives on strFactureXml and is shared by every list writer and by the header
            // writer, so whichever of them runs first creates the file.
            if (strImprFacturesArg.strFactureXml.bInitialisationFileJson == false)
            {
                // The flag is set before the file is created, so a nested call made during
                // creation does not start a second file.
                strImprFacturesArg.strFactureXml.bInitialisationFileJson = true;

                // recherche du filtre principal
                RechPathFileNameFilesJsonFacture(ref strImprFacturesArg);

                // creation du repertoire temporaire
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesImprFact());

                // The file name is the invoice record number with no extension, placed in the
                // temporary print folder. For example, record 1542 gives "<folder>\1542". Printing
                // the same invoice twice uses the same file, and CreateEnteteJsonFacture deletes
                // the old one.
                strImprFacturesArg.strFactureXml.szPathFileNameJson = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesImprFact()) + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg));

                // The descriptor passed here becomes the root $descriptor. A false result from
                // file creation is returned, but the flag set above stays true.
                return CreateEnteteJsonFacture(ref strImprFacturesArg.strFactureXml, "Liste des attributs de la facture", enumEndPrgExceptionArg);
            }
            else
            {
                // Already started: returns true without checking whether the earlier creation
                // succeeded.
                return true;
            }
        }


        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal.
        /// </summary>
        private void InitializeArrrayForListeLigneJson(ref StruImprFactures strImprFacturesArg, ref StruFactureJson strFactureJsonArg, string szPartOfTitleArg)
        {
            // Forwards EnumEndPrgException.No and discards the bool.
            InitializeArrrayForListeLigneJson(ref strImprFacturesArg, ref strFactureJsonArg, szPartOfTitleArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Opens a named list inside the current invoice object, as "name": { "$descriptor": ...,
        /// "$resources": [. It first makes sure the file and the invoice object are open. The list
        /// stays open until WriteDatasJsonEndOfArrayJson closes it.
        /// </summary>
        private bool InitializeArrrayForListeLigneJson(ref StruImprFactures strImprFacturesArg, ref StruFactureJson strFactureJsonArg, string szPartOfTitleArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Exceptions thrown by the direct writer calls below are reported through this catch.
            // The descriptor write reports its own.
            try
            {
                // initialiser fichier json
                InitialiserFileJsonFactureEntetePied(ref strImprFacturesArg);

                // The list is a property of the invoice object, so that object must be open before
                // the property name is written.
                InitializeObjectOneFactureJson(ref strImprFacturesArg);

                // Only one list can be open at a time. If another list's array were still
                // innermost, writing this property name would throw, so each list must be closed
                // before the next one starts.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WritePropertyName(strFactureJsonArg.szNameAttributListe);
                // The list is wrapped in an object so it can carry its own $descriptor now and its
                // own $totalResults when it is closed.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();

                // The descriptor is the fixed prefix followed by the part of the title given by
                // the caller, so each list gets a readable label of its own.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "$descriptor", "Liste des lignes " + szPartOfTitleArg, enumEndPrgExceptionArg) == false)
                    return false;

                // Rows are written into this array one object at a time by the AddLineInListe
                // methods.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WritePropertyName("$resources");
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartArray();

                // Returns with the wrapper object and its array open, the array innermost.
                // WriteDatasJsonEndOfArrayJson closes both.
                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "InitializeArrrayForListeLigneJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// Opens the invoice line list once per invoice under the name "aLstLigneFacture".
        /// SetFalseBooleanJson comes before the flag is set, so the true value is not cleared by
        /// the reset.
        /// </summary>
        private bool InitialiserArrayJsonLigneFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // The flag on this list's own StruFactureJson, not the file flag, decides whether the
            // list is already open for the current invoice.
            if (strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture.bInitialisationJson == false)
            {
                strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture.SetFalseBooleanJson();
                // Set before the list is written, so a failure below still marks the list as
                // opened and later rows skip the opening.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture.bInitialisationJson = true;

                // This name becomes the property key of the list inside the invoice object.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture.szNameAttributListe = "aLstLigneFacture";

                // Passes "facture", so the list descriptor reads "Liste des lignes facture".
                return InitializeArrrayForListeLigneJson(ref strImprFacturesArg, ref strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture, "facture", enumEndPrgExceptionArg);
            }
            else
            {
                // The list is already open, so rows keep going into the same array.
                return true;
            }
        }
        /// <summary>
        /// Same pattern as the invoice line list, under the name "aLstLigneAnnexe".
        /// </summary>
        private bool InitialiserArrayJsonAnnexe(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            if (strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe.bInitialisationJson == false)
            {
                strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe.SetFalseBooleanJson();
                strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe.bInitialisationJson = true;
                // Key of the annex list inside the invoice object, kept apart from the invoice
                // line list.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe.szNameAttributListe = "aLstLigneAnnexe";

                // Passes "annexe", giving the descriptor "Liste des lignes annexe".
                return InitializeArrrayForListeLigneJson(ref strImprFacturesArg, ref strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe, "annexe", enumEndPrgExceptionArg);
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern as the invoice line list, under the name "aLstLigneEcheancier".
        /// </summary>
        private bool InitialiserArrayJsonEcheancier(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            if (strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.bInitialisationJson == false)
            {
                strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.SetFalseBooleanJson();
                strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.bInitialisationJson = true;
                // Key of the schedule list inside the invoice object.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.szNameAttributListe = "aLstLigneEcheancier";

                // The descriptor becomes "Liste des lignes échéancier". The accented character
                // reaches the file through the code page 1252 StreamWriter.
                return InitializeArrrayForListeLigneJson(ref strImprFacturesArg, ref strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier, "échéancier", enumEndPrgExceptionArg);
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern as the invoice line list, under the name "aLstLigneTVA".
        /// </summary>
        private bool InitialiserArrayJsonLigneTVA(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            if (strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.bInitialisationJson == false)
            {
                strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.SetFalseBooleanJson();
                strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.bInitialisationJson = true;
                // Key of the VAT and totals list inside the invoice object.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.szNameAttributListe = "aLstLigneTVA";

                // Passes "TVA", giving "Liste des lignes TVA" as the list descriptor.
                return InitializeArrrayForListeLigneJson(ref strImprFacturesArg, ref strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA, "TVA", enumEndPrgExceptionArg);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Opens the object for the current invoice inside "$resources" only once, whichever writer
        /// arrives first. The count it adds becomes "$totalResults" in the root.
        /// AddLineInListeEntetePiedFactureJsonForModelisation closes the object and clears the
        /// flag.
        /// </summary>
        private void InitializeObjectOneFactureJson(ref StruImprFactures strImprFacturesArg)
        {
            // This flag is separate from the list flags. Any list opener and the header writer can
            // all call here without opening two objects for one invoice.
            if (strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture.bInitialisationJson == false)
            {
                // Set before writing, so the next caller for the same invoice sees the object as
                // already open.
                strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture.bInitialisationJson = true;

                // ajout d'une occurence
                strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture.lNbreOccurences = strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture.lNbreOccurences + 1;

                // Needs the root $resources array to be innermost. Every object and list of the
                // previous invoice must already be closed.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();
            }
        }


        #endregion procedures d'initialisation

        #region ajout images phares pour la modelisation Facture
        /// <summary>
        /// Returns the full path of the invoice image, or an empty string when none is set. The
        /// name set on strGraFac comes first; the name on strDotEntite is used only when the
        /// strGraFac one is empty.
        /// </summary>
        private String szRenvPathFileNameImageJsonForModelisation(ref StruImprFactures strImprFacturesArg)
        {
            // renvoie le pathfilename de l'image phare de la facture
            // si l'image existe non ce champs est blanc
            // appelle d'un program perso pour incrusté "l'image" dans la facture
            String szPathFileNameImageJsonForModelisation;
            // A new ModelisationFacture02 is created on each call, and this method runs up to
            // three times while one image is written.
            ModelisationFacture02 ModelisationFacture02 = new ModelisationFacture02(ArgumentsDAO, ClassesDAO);

            // Starts empty. An empty result tells the caller there is no image.
            szPathFileNameImageJsonForModelisation = "";
            // The name on strGraFac takes priority. Its length after szNullVide decides the
            // branch.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactModeleNameFileImage)) > 0)
            {
                // For example, if strGraFac holds "logo.png", that name is used even when
                // strDotEntite holds a different one.
                szPathFileNameImageJsonForModelisation = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactModeleNameFileImage);
            }
            else
            {
                // Reached only when strGraFac gives an empty name. This value may itself be empty,
                // and then no image is used.
                szPathFileNameImageJsonForModelisation = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDotEntite.vszDotImprFactModeleNameFileImage);
            }

            // Only a non-empty name is passed to ModelisationFacture02 to turn it into a path.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameImageJsonForModelisation)) > 0)
            {
                // The bare name is turned into a full path by ModelisationFacture02, using strArg.
                szPathFileNameImageJsonForModelisation = ModelisationFacture02.szRenvPathFileNameImageForModelisation(ref strImprFacturesArg.strArg, szPathFileNameImageJsonForModelisation);
            }

            // Either a full path from that helper or an empty string, never the bare name from the
            // tables.
            return szPathFileNameImageJsonForModelisation;
        }

        /// <summary>
        /// Adds a "facPathFileNameImageXml" object holding fichier, image (Base64), type and
        /// extension. It does this only when a path was found and the file check passes. Otherwise
        /// nothing is written and the method returns true.
        /// </summary>
        private bool AddImageInOneLineEntetePiedFactureJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // The first of three path computations in this method. This one drives the test and
            // the file read.
            string szPathFileNameImageJsonForModelisation = szRenvPathFileNameImageJsonForModelisation(ref strImprFacturesArg);

            // Both conditions must hold. With an empty path, the && stops before the file check
            // runs.
            if ((ClassesDAO.CopyLibrary.szNullVide(szPathFileNameImageJsonForModelisation) != "")
                && (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileNameImageJsonForModelisation, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog) == true))
            {
                // Written inside the invoice object, so this must run while that object is
                // innermost, right after facNoEnregXml.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WritePropertyName("facPathFileNameImageXml");
                // The nested object gets four string fields: fichier, image, type and extension.
                // Base64 grows the data by a third, so a 3000-byte file becomes 4000 characters.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();

                // The path is worked out again here through
                // szRenvPathFileNameImageJsonForModelisation. It is then passed to
                // szNomLogiqueForCoala, and the result is written as "fichier".
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fichier",
                ClassesDAO.CoalaIni02.szNomLogiqueForCoala(ref strImprFacturesArg.strArg, szRenvPathFileNameImageJsonForModelisation(ref strImprFacturesArg)), enumEndPrgExceptionArg)
                == false)
                    return false;

                // en base64 officiel
                FileStream objFileStream =
                new FileStream(szPathFileNameImageJsonForModelisation, FileMode.Open, FileAccess.Read);
                // The finally block closes the file even when the encoding or the write fails.
                try
                {
                    // ReadBytes takes the file length cast to Int32. A file of 2 GB or more makes
                    // that cast throw.
                    BinaryReader objBinaryReader = new BinaryReader(objFileStream);
                    
                    // toutes les images sont changées en un ecodage  base64 officiel
                    //
                    // encode base 64
                    if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "image", 
                        Convert.ToBase64String(objBinaryReader.ReadBytes(Convert.ToInt32(objFileStream.Length))), enumEndPrgExceptionArg)
                    == false)
                        return false;
                }
                finally
                {
                    // Also runs when the image write fails and the method returns early from
                    // inside the try.
                    objFileStream.Close();
                }

                // "type", and the "extension" taken from the file name, are written after the
                // image data.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "type", "image", enumEndPrgExceptionArg) == false)
                    return false;

                // The extension comes from another call to
                // szRenvPathFileNameImageJsonForModelisation, not from the path held in the local
                // variable.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "extension",
                ClassesDAO.CopyLibrary.szExtraitExtensionFromFileName(
                    szRenvPathFileNameImageJsonForModelisation(ref strImprFacturesArg)), enumEndPrgExceptionArg) == false)
                    return false;

                // Closes the "facPathFileNameImageXml" object. An early return above leaves it
                // open.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteEndObject();
            }

            // Reached both after a complete image object and when there was no image to add.
            return true;
        }
        #endregion ajout images phares pour la modelisation Facture

        #region procedures de remplissages d'attributs
        #region AddOneEltInListeEntetePiedFactureJson
        /// <summary>
        /// Writes every header and footer field of one invoice into its object. Each group is
        /// chained with ||, so the first failed write stops the rest and returns false, leaving the
        /// object open. The calling method closes the object only on success.
        /// </summary>
        private bool AddOneEltInListeEntetePiedFactureJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Any exception from the direct writer calls below becomes a dialog and a false
            // result. The field writes report their own failures.
            try
            {
                // initialiser fichier json
                if (InitialiserFileJsonFactureEntetePied(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // The invoice object may already be open if a list writer ran first. In that case
                // no second object is created.
                InitializeObjectOneFactureJson(ref strImprFacturesArg);

                // When the header writer is the first to open the invoice object, facNoEnregXml is
                // its first key. When a list opened it first, the list properties come before this
                // key.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facNoEnregXml", 
                    ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg), enumEndPrgExceptionArg) == false)
                    return false;

                // The image comes right after the record number. When there is no image, the
                // "facPathFileNameImageXml" key is absent rather than empty.
                if (AddImageInOneLineEntetePiedFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // dates
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facDateXml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFac.vFacDate), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facDateEcheanceXml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFac.vFacDateEcheance), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Text fields go through szNullVide before they are written, like every other
                // string field in this object.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facNumeroPieceXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facCompteClientXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacCompteClient), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // montants
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMontantTotalHTXml",
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHT)),
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMontantTotalTVAXml",
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTVA)),
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMontantTotalTTCXml",
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTC)),
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMontantDuXml",
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantDu)),
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // entier du type true or false
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facEstUnAvoirXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAvoir), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facExisteUnAcompteXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAcompte), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facMontantEstDuParCabinetXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facEstPrelevementHorsFactureXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bPrelevementHorsFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facAvecImpressionPapillonBasDePageXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecPiedDePagePapillon)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facAvecImpressionCadresPageXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecCadre)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facImpressionSurPapierEnteteXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprSurPapierEntete)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facAvecCorrespondanceFrancsXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecCorrespondanceFrancs)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facAvecTVAIntraCommClientXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAvecNoTVAIntra)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facGrpSansNbreEtTauxLigneFactureTPXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprSansNbreEtTauxLigneFactureTP)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facGrpImprFactureAvecNomPaysClientXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecNomPaysClient)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facGrpImprFactureSansTauxLignesFacturesCOXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesCO)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facGrpImprFactureSansTauxLignesFacturesRCXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesRC)), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facGrpImprFactureSansTauxLignesFacturesRFXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesRF)), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // The four totals above each pass lfNullZero, then lfInverserMontantsFactureAvoir,
                // then lfMoneyRounded with lNbreDecimalesForMonnaie. The integer columns above
                // pass bRenvBooleanWithInteger and then iRenvIntegerWithBoolean, so each is
                // written as that helper's value for true or false. viFacVerrouillee is read again
                // by the default state below.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureVerrouilleeXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacVerrouillee)), enumEndPrgExceptionArg)
                == false)
                    return false;

                // états facture
                switch (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat))
                {
                    // State "P" sets ProjetOuVerrouillee and Projet to true, and Imprimee and
                    // Comptabilisee to false. The match is exact and case-sensitive, so "p" or "P
                    // " goes to the default branch.
                    case "P": // "P" état projet
                              // la facture projet est considerée comme verrouillée
                              //
                              // projet de facture
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureImprimeeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureComptabiliseeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        // Each case writes the same four keys. Only the values differ, and in the
                        // default case also the order.
                        break;

                    // State "I": only Imprimee is true.
                    case "I": // "I" état imprimée
                              // projet de facture
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureImprimeeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureComptabiliseeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        break;

                    // State "H": all four flags are false, whatever viFacVerrouillee holds.
                    case "H": // "H" état historisée
                              // projet de facture
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureImprimeeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureComptabiliseeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        break;

                    // State "C": Imprimee and Comptabilisee are true, and both project flags are
                    // false.
                    case "C": // "C" état comptabilisée
                              // projet de facture
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureImprimeeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureComptabiliseeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        break;

                    // For any other state, "facFactureProjetOuVerrouilleeXml" follows
                    // viFacVerrouillee and is written after the other three flags. Inside this
                    // object the key order differs from the named states.
                    default:
                        // état differents rapport aux precedents (facture verrouillé)
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureImprimeeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureComptabiliseeXml",
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false)
                        )
                            return false;

                        // si facture verrouillee
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacVerrouillee) == true)
                        {
                            // facture projet est verrouillée
                            if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                            ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                                return false;
                        }
                        else
                        {
                            // facture pas verrouillée donc projet
                            if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facFactureProjetOuVerrouilleeXml",
                            ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false)
                                return false;
                        }
                        // Every branch writes all four state keys, so the object always carries
                        // the full set whatever the state value.
                        break;
                }

                // echeancier
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facEcheancierEstReduitXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facExistecheancierXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier), enumEndPrgExceptionArg) == false)                )
                    return false;

                // montant acompte
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facMontantAcompteXml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false
                    ) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facLibelleAcompteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte), enumEndPrgExceptionArg) == false))
                    return false;

                // data write "calc"
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiSupprimerAimableReglementXml",
                ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bSupprEnVotreAimableReglt), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiNiveauRegroupementImprXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNiveauRegroupementFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiConditionReglementXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szConditionReglement), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMillesimeXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCodeMillesime), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // data write "imprimer"
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiLibelleFactureAvoirPHFXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRenvFactureAvoirPHF), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiLibelleProjetPrlvtXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRenvErreurFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiTotalTTCEnLettreXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreInverse), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiMontantDuEnLettreXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szMontantDuLettreInverse), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiDateEcheancePresentationEcheancierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szDateEcheance), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // The title is written on its own. A failure returns before the text fields that
                // follow.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliTitreXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szTitreFacture), enumEndPrgExceptionArg) == false)
                    return false;

                // data write "lire"
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliLibelleXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szLibelleFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliCommentaireXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCommentaireFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliPiedFactureXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szPiedFactureFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliInformationsGeneralesFactureXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szInformationsGeneralesFactureFacture), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliInformationsBancairesEcheancierReduitXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szInformationsBancairesEcheancier), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Four preformatted text lines of the reduced schedule. They are written whether
                // or not a reduced schedule exists, and the two schedule flags written earlier
                // record which is the case.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliLigne01EcheancierReduitXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne01Echeancier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliLigne02EcheancierReduitXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne02Echeancier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliLigne03EcheancierReduitXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne03Echeancier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "fliLigne04EcheancierReduitXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szLigne04Echeancier), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Twelve fixed date and amount pairs, numbered 1 to 12. Each one is written even
                // when it is empty, so the layout always finds all 24 keys.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate1Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate1), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant1Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt1), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate2Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate2), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant2Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt2), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate3Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate3), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant3Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt3), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate4Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate4), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant4Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt4), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate5Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate5), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant5Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt5), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate6Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate6), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant6Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt6), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate7Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate7), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant7Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt7), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate8Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate8), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant8Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt8), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate9Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate9), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant9Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt9), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate10Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate10), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant10Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt10), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate11Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate11), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant11Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt11), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneDate12Xml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vImpEchDate12), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiImpEcheancierOneMontant12Xml",
                ClassesDAO.Library.vlfRenvoieDoubleWithDouble(
                    ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.vlfImpEchMt12), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie),
                    true), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Dossier
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiRaisonSocialeDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeDossier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse1DossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse1), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse2DossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse2), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse3DossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresse3), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiCodePostalDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCodePostal), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiVilleDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szVille), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiLibellePaysDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szPays), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // The client fields follow the address block above, which takes every line from
                // strDatasCalcFacture.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiActiviteClientXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szActiviteClient), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiNoTVAIntraClientXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNoTVAIntraClient), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiModeTVACourtXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szModeTVACourt), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiModeTVACompletXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szModeTVAComplet), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Bank details are already formatted text in strDatasCalcFacture and are copied as
                // they are.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiNomBanqueDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szNomBanqueDossier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresseBanqueDossierXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szAdresseBanqueDossier), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiIBANFormatXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szIBANFormate), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiRIBFormateXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRIBFormate), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // The mandate signature date goes through the same date helper as the invoice
                // dates, so all dates in the object share one format.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiRUMMandatSepaXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRUMMandatSepa), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiDateSignatureMandatSepaXml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strDatasCalcFacture.vDateSignatureMandatSepa), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Dossier du facturier
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiRaisonSocialeEntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szRaisonSocialeEntite), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse1EntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse1), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse2EntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse2), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiAdresse3EntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosAdresse3), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiCodePostalEntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosCodePostal), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiVilleEntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosVille), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiLibelleSocieteCapitalEurosEntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szLibelleSocCapitalEURPourImpression), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Like the address lines above it, the VAT number is read from strDosEntite. The
                // company name and capital label come from strDatasCalcFacture instead.
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiNumeroTVAIntraCommunautaireEntiteXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosNumeroTVAIntraCommunautaire), enumEndPrgExceptionArg) == false)
                    return false;

                // Four header text lines, taken from strDolEntite.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiEntiteEnteteFacture1Xml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture1), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiEntiteEnteteFacture2Xml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture2), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiEntiteEnteteFacture3Xml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture3), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiEntiteEnteteFacture4Xml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteEnteteFacture4), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // le fichier des échéances diverses est inséré dans une seule variable
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faiEcheancier12MoisXml",
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.szEcheancier12Mois), enumEndPrgExceptionArg) == false)
                    return false;

                // The object is still open here.
                // AddLineInListeEntetePiedFactureJsonForModelisation closes it once this returns
                // true.
                return true;
            }
            catch (System.Exception ex)
            {
                // Exceptions from InitializeObjectOneFactureJson, or from the image code that
                // calls the writer directly, end up here.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEltInListeEntetePiedFactureJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        #endregion AddOneEltInListeEntetePiedFactureJson

        #region Enregistre LigneFacture dans tableau json

        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal.
        /// </summary>
        private void AddLineInListeLigneFactureAnnexeJsonForModelisation(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg, ref StruImprFactures strImprFacturesArg, Boolean bEstCommentaireLfiArg)
        {
            // Forwards EnumEndPrgException.No and drops the bool.
            AddLineInListeLigneFactureAnnexeJsonForModelisation(ref strFactureXmlArg, ref strFactureJsonArg, ref strImprFacturesArg, bEstCommentaireLfiArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Writes one line object into the list that is open now, and is shared by the invoice
        /// lines and the annex lines. The line counter goes up before any field is written, so a
        /// failed write still counts in "$totalResults".
        /// </summary>
        private bool AddLineInListeLigneFactureAnnexeJsonForModelisation(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg, ref StruImprFactures strImprFacturesArg, Boolean bEstCommentaireLfiArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Exceptions from the direct writer calls below are reported here. The field writes
            // report their own.
            try
            {
                // The count goes up on the StruFactureJson passed in, so invoice lines and annex
                // lines keep separate counts.
                strFactureJsonArg.lNbreOccurences = strFactureJsonArg.lNbreOccurences + 1;

                // The caller must have opened the matching list. This object goes into whichever
                // array is innermost.
                strFactureXmlArg.objJsonTextWriter.WriteStartObject();

                // facture parente
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "facNoEnregXml", ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg), enumEndPrgExceptionArg) == false)
                    return false;

                // lfiAnnexeXml comes from the line record itself, so each entry reports the
                // record's own flag, whichever list receives it.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiAnnexeXml", ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfiForMod.viLfiAnnexe)), enumEndPrgExceptionArg) == false)
                    return false;

                // Taken from the argument, not from the record. The same record is written once
                // with false and, when it has a comment, once more with true.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiEstCommentaireLigneXml", ClassesDAO.Library.iRenvIntegerWithBoolean(bEstCommentaireLfiArg), enumEndPrgExceptionArg) == false)
                    return false;
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiEstSousTotalLigneXml", ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strLfiForMod.viLfiSousTotal)), enumEndPrgExceptionArg) == false)
                    return false;
                // Read from strDatasCalcFacture, not from the line record, so it holds whatever
                // the caller set for the current line.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiEstAcompteDeduitXml", ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bLfiEstAcompteDeduitXml), enumEndPrgExceptionArg) == false)
                    return false;
                // The line's rank, written on both the line entry and its comment entry so the two
                // can be paired.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiRangXml", ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfiForMod.vlLfiRang), enumEndPrgExceptionArg) == false)
                    return false;
                // Written on every entry. A line with a comment therefore carries the text both on
                // its own entry and on the comment entry.
                if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiCommentaireLigneXml", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCommentLigneFacture), enumEndPrgExceptionArg) == false)
                    return false;

                // A comment line stops after the shared fields. It has no quantity, price, amount
                // or labels.
                if (bEstCommentaireLfiArg == false)
                {
                    // The quantity goes through lfInverserMontantsFactureAvoir but is not rounded.
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiNombreXml", ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfiForMod.vlfLfiNombre)), enumEndPrgExceptionArg) == false)
                        return false;
                    // The unit price is written as given, so a null stays JSON null. It is neither
                    // rounded nor passed through lfInverserMontantsFactureAvoir, unlike the
                    // quantity and the total.
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiPrixUnitaireXml", strImprFacturesArg.strLfiForMod.vlfLfiPrixUnitaire, enumEndPrgExceptionArg) == false)
                        return false;
                    // For the line total, rounding happens before lfInverserMontantsFactureAvoir.
                    // For the invoice totals the order is the other way round.
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiMontantTotalXml",
                        ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfiForMod.vlfLfiMontantTotal), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie)),
                        enumEndPrgExceptionArg) == false)
                        return false;
                    // Labels are written only on entries that are not comments.
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiLibelleLigneXml", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfiForMod.vszLfiLibelleLigne), enumEndPrgExceptionArg) == false)
                        return false;
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "lfiLibelleRuptureXml", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfiForMod.vszLfiLibelleRupture), enumEndPrgExceptionArg) == false)
                    return false;
                }

                // Closes the line object, so the list array is innermost again for the next row.
                strFactureXmlArg.objJsonTextWriter.WriteEndObject();

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineInListeLigneFactureAnnexeJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }

        }
        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal.
        /// </summary>
        public void AddLineInListeLigneFactureJsonForModelisation(ref StruImprFactures strImprFacturesArg)
        {
            // Forwards EnumEndPrgException.No and drops the bool.
            AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Adds the current invoice line. When szCommentLigneFacture is not empty, it also adds a
        /// second comment entry. So one call can add two entries and two to the count.
        /// </summary>
        public bool AddLineInListeLigneFactureJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Exceptions thrown outside the helper calls land in this catch.
            try
            {
                // initialiser le tableau des varaibles
                if (InitialiserArrayJsonLigneFacture(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // lfi pour la facture parente
                if(AddLineInListeLigneFactureAnnexeJsonForModelisation(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture, 
                    ref strImprFacturesArg, false, enumEndPrgExceptionArg) == false)
                    return false;

                // Example: with a non-empty szCommentLigneFacture and a count of 4, the line entry
                // raises it to 5 and the comment entry to 6.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szCommentLigneFacture)) > 0)
                {
                    // The same record is written again with the comment flag set, and that entry
                    // stops after the shared fields.
                    if (AddLineInListeLigneFactureAnnexeJsonForModelisation(ref strImprFacturesArg.strFactureXml, 
                        ref strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture, 
                        ref strImprFacturesArg, true, enumEndPrgExceptionArg) == false)
                        return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineInListeLigneFactureJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion Enregistre LigneFacture dans tableau json
        #region Enregistre LigneAnnexe dans tableau json

        /// <summary>
        /// Adds the current line to the annex list, opening that list on first use. Annex lines
        /// never get a separate comment entry.
        /// </summary>
        public bool AddLineInListeLigneAnnexeJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // initialiser le tableau des varaibles
                if (InitialiserArrayJsonAnnexe(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // lfi
                if(AddLineInListeLigneFactureAnnexeJsonForModelisation(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe, 
                    ref strImprFacturesArg, false, enumEndPrgExceptionArg) == false)
                    return false;


                // Only one entry is added. Any comment text is written as a field on that entry.
                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineInListeLigneAnnexeJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion Enregistre LigneAnnex dans tableau json
        #region Enregistre LigneEcheancier dans tableau json

        /// <summary>
        /// Adds one schedule row holding the record number, the rounded incl.-tax amount and the
        /// due date. The count goes up before the fields are written.
        /// </summary>
        public bool AddLineInListeLigneEcheancierJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // initialiser le tableau des varaibles
                if (InitialiserArrayJsonEcheancier(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // Each call adds one, so three schedule rows for one invoice add 3 to the list's
                // $totalResults.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.lNbreOccurences = strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier.lNbreOccurences + 1;

                // The row goes into the schedule array, which InitialiserArrayJsonEcheancier has
                // just made sure is open.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();

                // The amount is rounded but does not pass through lfInverserMontantsFactureAvoir,
                // unlike the invoice totals. All three values come from strFae, the schedule
                // record the caller has loaded.
                if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facNoEnregXml", ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faeMontantTTCXml", 
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "faeDateEcheanceXml",
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFae.vFaeDateEcheance), enumEndPrgExceptionArg) == false)
                )
                    return false;

                // Closes the row. The array stays open for the next schedule row.
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteEndObject();

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineInListeLigneEcheancierJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion Enregistre LigneEcheancier dans tableau json

        #region Enregistre LigneTVA dans tableau json

        /// <summary>
        /// Adds one row to the VAT and totals list. Its fields depend on
        /// iTypeDataForLigneTVAFactureXmlArg. Every row ends with "favTypeLigneTVAXml". A type not
        /// handled below leaves that value as an empty string.
        /// </summary>
        public bool AddLineInListeLigneTVAJsonForModelisation(ref StruImprFactures strImprFacturesArg, int iTypeDataForLigneTVAFactureXmlArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // attention si ajout de fragment opeartion a 2 arguments
                // c'est pas fait cela remplace l'arguments par defaut !!!

                String szValeurChampsLibelleTypeLigne = "";
                // Filled only by cases that build or look up a label. The HT case writes its label
                // as a literal and leaves this empty.
                String szLibelleTotalFacture = "";

                // initialiser le tableau des varaibles
                if (InitialiserArrayJsonLigneTVA(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
                    return false;

                // Counted before the switch, so a type value the switch does not handle still adds
                // one to $totalResults.
                strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.lNbreOccurences = strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA.lNbreOccurences + 1;

                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();

                // This short overload uses NePasQuitterSiErreurFatal and its result is not
                // checked.
                AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "facNoEnregXml", ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg));

                // The cases compare against EnumTypeDataLigneTVAFactureXml values cast to int. Any
                // other value writes nothing here, so the row holds only facNoEnregXml and an
                // empty favTypeLigneTVAXml.
                switch (iTypeDataForLigneTVAFactureXmlArg)
                {
                    // A VAT rate row holds the rate, the base, the VAT amount, two flags, the
                    // total field and the built label: nine keys in all, counting facNoEnregXml
                    // and the type.
                    case (int)EnumTypeDataLigneTVAFactureXml.EstTVA:

                        // Written at the end as favTypeLigneTVAXml, after the fields of this case.
                        szValeurChampsLibelleTypeLigne = "TVA";

                        // debut fragement clause TVA
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favTauxTVAXml", ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFav.vlfFavTauxTVA), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantHTTVAXml",
                        ClassesDAO.Library.lfMoneyRounded(
                        ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFav.vlfFavMontantHT)),
                        strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTVAXml",
                        ClassesDAO.Library.lfMoneyRounded(
                            ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFav.vlfFavMontantTVA)),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                        ClassesDAO.Library.lfMoneyRounded(
                            ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFav.vlfFavMontantTVA)),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false)
                        )
                            return false;

                        // Builds the label from LibelleTVA, " à ", the rate with 2 passed as the
                        // number of decimals and szDecimalSeparatorForFact, then " %". For
                        // example, a rate of 5.5 with a "," separator gives "<LibelleTVA> à 5,50
                        // %".
                        szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTVA + " à ";

                        szLibelleTotalFacture = szLibelleTotalFacture + ClassesDAO.Library.szFixWithDouble
                            (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFav.vlfFavTauxTVA), 2, strImprFacturesArg.szDecimalSeparatorForFact, true);

                        szLibelleTotalFacture = szLibelleTotalFacture + " %";

                        if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", szLibelleTotalFacture, enumEndPrgExceptionArg) == false)
                            return false;
                        break;

                    // The HT row takes the invoice total excl. tax and a fixed label, and is bold.
                    case (int)EnumTypeDataLigneTVAFactureXml.EstHT:

                        szValeurChampsLibelleTypeLigne = "HT";

                        // debut fragement clause TVA
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                            ClassesDAO.Library.lfMoneyRounded(
                            ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHT)),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", "Total hors taxes", enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                        )
                            return false;

                        break;

                    // Total incl. tax row. The amount is computed once into a local before the
                    // writes.
                    case (int)EnumTypeDataLigneTVAFactureXml.EstTTC:

                        szValeurChampsLibelleTypeLigne = "TTC";

                        // debut fragement clause TVA
                        double lfValeurTotalTTC = ClassesDAO.Library.lfMoneyRounded(
                            ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTC)), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);

                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                            lfValeurTotalTTC, enumEndPrgExceptionArg) == false)
                        )
                            return false;

                        // Runs after the TTC amount has been rounded with the current
                        // lNbreDecimalesForMonnaie. Any change it makes to the decimal settings
                        // reaches only later writes.
                        strImprFacturesArg.RensStruImprFacturesForDecimalisation(false, false);

                        // The label depends on whether the invoice is a credit note, as read from
                        // strDatasCalcFacture.
                        if (ClassesDAO.ImprFact01.bFactureEstUnAvoir(ref strImprFacturesArg, EnumFactureEstUnAvoir.FromStruDatasCalc))
                        {
                            // Credit note: uses LibelleTotalFactureAvoirTTC from the country
                            // parameters.
                            szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTotalFactureAvoirTTC;
                        }
                        else
                        {
                            // Otherwise uses the sales invoice label LibelleTotalFactureVenteTTC.
                            szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTotalFactureVenteTTC;
                        }

                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", szLibelleTotalFacture, enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                        )
                            return false;

                        break;

                    // Deposit row. It is the only total row written with the bold flag false.
                    case (int)EnumTypeDataLigneTVAFactureXml.EstAcompte:

                        szValeurChampsLibelleTypeLigne = "Acompte";

                        // The deposit row takes its amount without lfInverserMontantsFactureAvoir,
                        // and its label is szLibelleAcompte. A null label is written as JSON null.
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                            ClassesDAO.Library.lfMoneyRounded(
                            ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte, enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false))
                            return false;
                        break;

                    // Amount still due, shown in bold. Its label depends on
                    // bMontantEstDuParCabinet.
                    case (int)EnumTypeDataLigneTVAFactureXml.EstMontantDu:
                        szValeurChampsLibelleTypeLigne = "MontantDu";

                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                            ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantDu)),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false))
                            return false;

                        // When the amount is due by the firm, this row uses the credit note
                        // incl.-tax label instead of the amount-due label.
                        if (strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet == true)
                        {
                            szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTotalFactureAvoirTTC;
                        }
                        else
                        {
                            // The usual case: the amount-due label from the country parameters.
                            szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleMontantDu;
                        }

                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", szLibelleTotalFacture, enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        break;

                    case (int)EnumTypeDataLigneTVAFactureXml.EstTotalHtPayer:

                        // This row shows the total excl. tax, labelled LibelleTotalAPayer.
                        szValeurChampsLibelleTypeLigne = "TotalAPayerSansTVA";
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favEstMontantTauxTVAXml", ClassesDAO.Library.iRenvIntegerWithBoolean(false), enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMontantTotalFactureOuMtTVAXml",
                            ClassesDAO.Library.lfMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHT)),
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), enumEndPrgExceptionArg) == false))
                            return false;

                        // The label comes from the country parameters, like the other total
                        // labels.
                        szLibelleTotalFacture = strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTotalAPayer;
                        if ((AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favLibelleTotalFactureXml", szLibelleTotalFacture, enumEndPrgExceptionArg) == false) ||
                        (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favMettreEnCaractereGrasXml", ClassesDAO.Library.iRenvIntegerWithBoolean(true), enumEndPrgExceptionArg) == false)
                        )
                            return false;
                        break;
                }

                // ajout dans tous les enreg
                if (AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "favTypeLigneTVAXml", szValeurChampsLibelleTypeLigne, enumEndPrgExceptionArg) == false)
                    return false;

                //le dernier de l'enreg n'a pas de virgule
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteEndObject();

                // The row object is closed, and the VAT array stays open for the next row.
                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddLineInListeLigneTVAJsonForModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion Enregistre LigneTVA dans tableau json

        #region Entete Pied Facture

        /// <summary>
        /// Writes the header and footer fields, then closes the invoice object. Clearing the flag
        /// lets the next invoice open a new object in the same "$resources" array. Every list of
        /// this invoice must be closed before this call. On failure the object is left open.
        /// </summary>
        public bool AddLineInListeEntetePiedFactureJsonForModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // All header and footer fields are written first. A false result returns before the
            // object is closed and before its flag is cleared.
            if (AddOneEltInListeEntetePiedFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg) == false)
            {
                return false;
            }

            // Needs the invoice object to be innermost, so every list of this invoice must be
            // closed before this call.
            strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteEndObject();

            // Only the object flag is cleared. The file stays open, and its invoice count already
            // includes this invoice.
            strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture.bInitialisationJson = false;

            return true;
        }

        /// <summary>
        /// Ends the whole file. This must be the last call, after every invoice object is closed.
        /// </summary>
        public bool WriteDatasJsonInFileFactureModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // Closes with the header's StruFactureJson, so the root $totalResults is the
                // number of invoice objects opened by InitializeObjectOneFactureJson; three
                // invoices give 3.
                return WriteDatasJsonInFileJsonEntetePiedFacture(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonEntetePiedFacture, enumEndPrgExceptionArg);
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonInFileFactureModelisation", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        #endregion Entete Pied Facture      
        #region ecriture de fin de tableau de datas json
        /// <summary>
        /// Short form that uses NePasQuitterSiErreurFatal.
        /// </summary>
        public void WriteDatasJsonEndOfArrayJson(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg)
        {
            // Forwards EnumEndPrgException.No and drops the bool.
            WriteDatasJsonEndOfArrayJson(ref strFactureXmlArg, ref strFactureJsonArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Closes a list opened by InitializeArrrayForListeLigneJson, adding its "$resources"
        /// count, but only if that list was opened. A list that was never opened writes nothing, so
        /// its key is absent from the invoice object. SetFalseBooleanJson resets the flag, so the
        /// next invoice opens a new list.
        /// </summary>
        public bool WriteDatasJsonEndOfArrayJson(ref StruFactureXml strFactureXmlArg, ref StruFactureJson strFactureJsonArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // When open, WriteEnd closes the list's $resources array, $totalResults goes into
                // the wrapper object, and the wrapper is closed. A list with five rows gets 5, and
                // the invoice object becomes innermost again.
                if (strFactureJsonArg.bInitialisationJson == true)
                {
                    // fermeture du resource array
                    strFactureXmlArg.objJsonTextWriter.WriteEnd();

                    // ajout du noeud totalResource avec le compte des comptes
                    if (AddFragmentLineJsonFactureJson(ref strFactureXmlArg, "$totalResults", ClassesDAO.CopyLibrary.lNullZero(strFactureJsonArg.lNbreOccurences), enumEndPrgExceptionArg) == false)
                        return false;

                    // fermeture du premier objet (object)
                    strFactureXmlArg.objJsonTextWriter.WriteEndObject();

                    // Clearing this list's flag lets the next invoice open a new list with the
                    // same key inside its own object.
                    strFactureJsonArg.SetFalseBooleanJson();
                }

                // Also true when the list was never opened, so callers can close every list after
                // each invoice without tracking which ones received rows.
                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonEndOfArrayJson", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// The end of each list must come before AddLineInListeEntetePiedFactureJsonForModelisation
        /// closes the invoice object.
        /// </summary>
        public bool WriteDatasJsonEndOfArrayLigneAnnexe(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // pour remplit le json global
            try
            {
                // Closes the annex list if it was opened for this invoice.
                return WriteDatasJsonEndOfArrayJson(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneAnnexe, enumEndPrgExceptionArg);
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonEndOfArrayLigneAnnexe", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        /// <summary>
        /// Closes the VAT and totals list through the shared closer, and reports its errors under
        /// this method's own name.
        /// </summary>
        public bool WriteDatasJsonEndOfArrayLigneTVA(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // pour remplit le json global
            try
            {
                return WriteDatasJsonEndOfArrayJson(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneTVA, enumEndPrgExceptionArg);
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonEndOfArrayLigneTVA", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        /// <summary>
        /// Short form for the invoice line list. It forwards EnumEndPrgException.No.
        /// </summary>
        public void WriteDatasJsonEndOfArrayLigneFacture(ref StruImprFactures strImprFacturesArg)
        {
            WriteDatasJsonEndOfArrayLigneFacture(ref strImprFacturesArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Full form for the invoice line list. It passes on the shared closer's result unchanged.
        /// </summary>
        public bool WriteDatasJsonEndOfArrayLigneFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // pour remplit le json global
            try
            {
                if(WriteDatasJsonEndOfArrayJson(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneFacture, enumEndPrgExceptionArg)
                == false)
                    return false;

                return true;
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonEndOfArrayLigneFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }
        /// <summary>
        /// Closes the schedule list through the shared closer and reports its errors under this
        /// method's own name.
        /// </summary>
        public bool WriteDatasJsonEndOfArrayLigneEcheancier(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // pour remplit le json global
            try
            {
                return WriteDatasJsonEndOfArrayJson(ref strImprFacturesArg.strFactureXml, 
                    ref strImprFacturesArg.strFactureXml.strFactureJsonLigneEcheancier, enumEndPrgExceptionArg);
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteDatasJsonEndOfArrayLigneEcheancier", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        #endregion ecriture de fin de tableau de datas json
        #endregion procedures de remplissages d'attributs



        #endregion FactureXmlJson
    }
}
