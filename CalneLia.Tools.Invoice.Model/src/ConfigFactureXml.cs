/*
 * Writes the XML configuration that drives invoice modelling, either to open a template in the
 * designer or to produce a PDF, a print or a preview, and then builds the JSON list of templates.
 * Only WriteConfigXmlModelisationFacture is public. It creates every needed folder, opens a code
 * page 1252 writer on PathFileNameConfigXml, and calls the private writers in a fixed order: mode
 * and web settings, then the data section, then the end of the document. The writer lives in a
 * property shared by those private methods, so they work only between its creation and its Close
 * call. Every path property must be set before the public call.
 */
namespace CalneLia.Tools.Invoice.Model
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using CalneLia.Tools.Invoice.Model.Descriptors;

    /// <summary>Écriture du fichier Xml de configuration de la modélisation de la facture.</summary>
    public class ConfigFactureXml
    {
        /// <summary>
        /// Attribute that holds a file path, used for the JSON data, for the template list and for
        /// each XML descriptor.
        /// </summary>
        private const string NameAttributForXmlOrJsonFile = "file";

        /// <summary>
        /// Attribute and element names used by the object, templates and class entries and by the
        /// web section.
        /// </summary>
        private const string NameAttributForXmlWeb = "web";
        private const string NameAttributForXmlServer = "server";
        private const string NameAttributForXmlFormat = "format";
        private const string NameAttributForXmlTag = "tag";
        private const string NameAttributForXmlKey = "key";

        /// <summary>
        /// Despite the prefix, config, decimal, designer and output are written as element names,
        /// and template is written as an attribute.
        /// </summary>
        private const string NameAttributForXmlConfig = "config";
        private const string NameAttributForXmlTemplate = "template";
        private const string NameAttributForXmlDecimal = "decimal";
        private const string NameAttributForXmlDesigner = "designer";
        private const string NameAttributForXmlOutput = "output";

        /// <summary>
        /// Text of the decimal element, which is written in every configuration whatever the mode.
        /// </summary>
        private const string NbreDecimales2 = "2";

        /// <summary>
        /// Fixed tag of the single entry in the objects list.
        /// </summary>
        private const string TagNameInvoice = "Invoice";

        /// <summary>Dossier des descripteurs Xml.</summary>
        public string PathOfXmlDescriptors { get; set; }

        /// <summary>Chemin du fichier Xml de configuration.</summary>
        public string PathFileNameConfigXml { get; set; }

        // Variables utilisées par la modélisation de la facture.

        /// <summary>Chemin du fichier Json des données de la facture.</summary>
        public string PathFileNameDatasInvoiceJson { get; set; }

        /// <summary>Chemin du fichier pdf généré.</summary>
        public string PathFileNameOutputPdf { get; set; }

        /// <summary>Chemin du fichier Json de la liste des modèles.</summary>
        public string PathFileNameListeModelesJson { get; set; }

        /// <summary>Dossier local des modèles Json.</summary>
        public string PathListeModelesJsonLocal { get; set; }

        /// <summary>Dossier global des modèles Json.</summary>
        public string PathListeModelesJsonGlobal { get; set; }

        /// <summary>Nom du modèle à utiliser pour la modélisation.</summary>
        public string ModelNameDesignerForModelisation { get; set; }

        /// <summary>Clé de la facture.</summary>
        public string KeyOfInvoice { get; set; }

        /// <summary>Nom du modèle de la facture.</summary>
        public string TemplatesNameDesigneModel { get; set; }

        /// <summary>
        /// Created in WriteConfigXmlModelisationFacture and closed by
        /// WriteEndOfConfigXmlModelisation. The private writers use it without checking it, so they
        /// must run in between.
        /// </summary>
        private XmlTextWriter XmlTextWriter { get; set; }

        /// <summary>
        /// True writes a designer configuration with ReadWrite access, a permission and a designer
        /// element. False writes a read-only output configuration with a print element.
        /// </summary>
        private bool XmlForDesignerMod { get; set; }

        /// <summary>
        /// Read only in designer mode, where it chooses the permission value Full or Restricted.
        /// </summary>
        private bool DroitForModelisateurFactureVersionFull { get; set; }

        /// <summary>
        /// Outside designer mode it chooses the mode text. In any mode, the value PDF adds the
        /// output element.
        /// </summary>
        private EnumCodeOutput EnumCodeOutput { get; set; }

        /// <summary>
        /// Fixes the mode for the instance; the paths are set afterwards through the properties.
        /// </summary>
        public ConfigFactureXml(bool xmlForDesignerMod, bool droitForModelisateurFactureVersionFull, EnumCodeOutput enumCodeOutput)
        {
            this.XmlForDesignerMod = xmlForDesignerMod;
            this.DroitForModelisateurFactureVersionFull = droitForModelisateurFactureVersionFull;
            this.EnumCodeOutput = enumCodeOutput;
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        private void AddOneFactureInConfigXml()
        {
            // Writes the single invoice entry: the template name, the fixed tag Invoice, the json
            // format, the invoice key and the path of its JSON data.
            this.XmlTextWriter.WriteStartElement("object");
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlTemplate, null, this.TemplatesNameDesigneModel);
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlTag, null, TagNameInvoice);
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlFormat, null, "json");
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlKey, null, this.KeyOfInvoice);
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlOrJsonFile, null, this.PathFileNameDatasInvoiceJson);
            this.XmlTextWriter.WriteEndElement();
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        private void WriteConfigXmlModelisationData()
        {
            this.XmlTextWriter.WriteStartElement("data");

            // Points at the JSON list of templates, the same file that ListTemplatesJson writes at
            // the end of the public method.
            this.XmlTextWriter.WriteStartElement("templates");

            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlFormat, null, "json");
            this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlOrJsonFile, null, this.PathFileNameListeModelesJson);

            this.XmlTextWriter.WriteEndElement();

            // The objects list holds exactly one entry, the invoice.
            this.XmlTextWriter.WriteStartElement("objects");
            this.AddOneFactureInConfigXml();
            this.XmlTextWriter.WriteEndElement();

            // Every file in the descriptor folder becomes a class element, whatever its extension,
            // and subfolders are not searched. CreateDirectories has already made this folder, so
            // an empty folder simply yields no class element.
            string[] mesDescripteursRetenus = Directory.GetFiles(this.PathOfXmlDescriptors);
            foreach (string element in mesDescripteursRetenus)
            {
                FileInfo oFicDescripteur = new FileInfo(element);

                this.XmlTextWriter.WriteStartElement("class");
                // The tag is the file name without its extension, so Classes\Invoice.xml gives the
                // tag Invoice. The file attribute keeps the full path returned by GetFiles.
                this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlTag, null, Path.GetFileNameWithoutExtension(oFicDescripteur.Name));
                this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlFormat, null, "Xml");
                this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlOrJsonFile, null, element);
                this.XmlTextWriter.WriteEndElement();
            }

            // Closes the data element opened at the start of this method.
            this.XmlTextWriter.WriteEndElement();
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        private void WriteConfigXmlModelisationModeWeb()
        {
            string sModeDeSortie = string.Empty;
            string sAccessAttribute;
            string sTypeAttribute = string.Empty;

            sAccessAttribute = string.Empty;
            // Designer mode always yields ReadWrite access and the mode text Open; here the output
            // enum does not change the mode text.
            if (this.XmlForDesignerMod)
            {
                sModeDeSortie = "Open";
                sAccessAttribute = "ReadWrite";
                if (this.DroitForModelisateurFactureVersionFull)
                {
                    sTypeAttribute = "Full";
                }
                else
                {
                    sTypeAttribute = "Restricted";
                }
            }
            else
            {
                sAccessAttribute = "Read";
                // Outside designer mode, PDF gives Create, Printer gives Print and Screen gives
                // PrintPreview. Any other value leaves the mode text empty.
                switch (this.EnumCodeOutput)
                {
                    case EnumCodeOutput.PDF:
                        sModeDeSortie = "Create";

                        break;

                    case EnumCodeOutput.Printer:
                        sModeDeSortie = "Print";

                        break;

                    case EnumCodeOutput.Screen:
                        sModeDeSortie = "PrintPreview";
                        break;
                }
            }

            this.XmlTextWriter.WriteStartElement("mode");
            this.XmlTextWriter.WriteAttributeString(null, "access", null, sAccessAttribute);
            // The permission attribute is written only in designer mode, because sTypeAttribute
            // stays empty otherwise.
            if (this.XmlForDesignerMod)
            {
                this.XmlTextWriter.WriteAttributeString(null, "permission", null, sTypeAttribute);
            }

            this.XmlTextWriter.WriteString(sModeDeSortie);
            this.XmlTextWriter.WriteEndElement();

            // Only output configurations get the print element, with the fixed Paper mode and pdf
            // flag 1.
            if (!this.XmlForDesignerMod)
            {
                this.XmlTextWriter.WriteStartElement("print");
                this.XmlTextWriter.WriteAttributeString(null, "modeFile", null, "Paper");
                this.XmlTextWriter.WriteAttributeString(null, "pdf", null, "1");
                this.XmlTextWriter.WriteEndElement();
            }

            if (this.XmlForDesignerMod)
            {
                this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlDesigner);
                this.XmlTextWriter.WriteAttributeString(null, ConfigFactureXml.NameAttributForXmlTemplate, null, this.ModelNameDesignerForModelisation);
                this.XmlTextWriter.WriteEndElement();
            }

            // Checked apart from designer mode. With designer mode and PDF, as in Program, both
            // the designer element and the output element with the PDF path are written.
            if (this.EnumCodeOutput == EnumCodeOutput.PDF)
            {
                this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlOutput);
                this.XmlTextWriter.WriteString(this.PathFileNameOutputPdf);
                this.XmlTextWriter.WriteEndElement();
            }

            this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlDecimal);
            this.XmlTextWriter.WriteString(ConfigFactureXml.NbreDecimales2);
            this.XmlTextWriter.WriteEndElement();

            // Le server Web, c'est la machine sur lequel est hébergé le serveur PRIREMEX

            // Les uri différentes, la configuration et la session, est une adresse lisible par le server. Le dossier est déjà là
            this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlWeb);
            this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlServer);
            // The server is written empty on purpose. The comments above say the server is the
            // host running PRIREMEX.
            this.XmlTextWriter.WriteString(string.Empty);
            this.XmlTextWriter.WriteEndElement();

            // Ecriture de fin : server web
            this.XmlTextWriter.WriteEndElement();
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        private void WriteEndOfConfigXmlModelisation()
        {
            // Fin de fichier ...
            this.XmlTextWriter.WriteEndDocument();
            // WriteEndDocument closes every element still open, here the root config element,
            // before Close flushes the file. The writer cannot be used after this.
            this.XmlTextWriter.Close();
        }

        private void CreateOneDirectory(string path)
        {
            // Directory.CreateDirectory also creates missing parents. A null path, which
            // Path.GetDirectoryName returns for a root or a null path, fails the Exists test and
            // makes CreateDirectory throw.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        private void CreateDirectories()
        {
            // The four file paths give their parent folder and the three folder paths are created
            // as they are, so every target exists before any file is opened.
            this.CreateOneDirectory(Path.GetDirectoryName(this.PathFileNameConfigXml));
            this.CreateOneDirectory(Path.GetDirectoryName(this.PathFileNameDatasInvoiceJson));
            this.CreateOneDirectory(Path.GetDirectoryName(this.PathFileNameOutputPdf));
            this.CreateOneDirectory(Path.GetDirectoryName(this.PathFileNameListeModelesJson));

            this.CreateOneDirectory(this.PathOfXmlDescriptors);

            this.CreateOneDirectory(this.PathListeModelesJsonLocal);
            this.CreateOneDirectory(this.PathListeModelesJsonGlobal);
        }

        /// <summary>Création du fichier Xml correspondant</summary>
        public void WriteConfigXmlModelisationFacture()
        {
            // Entête et déclaration du fichier
            this.CreateDirectories();
            // The constructor creates the file, or overwrites an existing one. WriteStartDocument
            // then declares the code page 1252 encoding.
            this.XmlTextWriter = new XmlTextWriter(this.PathFileNameConfigXml, Encoding.GetEncoding(1252));
            this.XmlTextWriter.Formatting = Formatting.Indented;
            this.XmlTextWriter.WriteStartDocument();

            // Ecriture de début :  server
            this.XmlTextWriter.WriteStartElement(ConfigFactureXml.NameAttributForXmlConfig);
            // This order fixes the layout inside config: mode, then print or designer, output,
            // decimal and web, then data.
            this.WriteConfigXmlModelisationModeWeb();
            this.WriteConfigXmlModelisationData();
            // The configuration file is closed before the template list is built, so the two files
            // are written one after the other.
            this.WriteEndOfConfigXmlModelisation();

            // récupération du contenu dela liste des templates json
            ListTemplatesJson listJsonTemplate = new ListTemplatesJson(this.PathFileNameListeModelesJson);
            // The list uses its local and global template folders, which CreateDirectories has
            // already created.
            listJsonTemplate.PathListeModelesJsonLocal = this.PathListeModelesJsonLocal;
            listJsonTemplate.PathListeModelesJsonGlobal = this.PathListeModelesJsonGlobal;
            listJsonTemplate.CreateFileJsonListTemplates();
        }
    }
}
