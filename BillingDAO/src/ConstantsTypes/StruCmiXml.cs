/*
 * Holds the working state for building an XML document: an XmlDocument with references to its
 * processing instruction, comment and elements, an ADO Recordset, counters, flags and file paths,
 * plus nested StruArg and StruXMLTPModeDeconnecte objects. The constructor only stores the two DAO
 * objects. Initialize must run afterwards to create the nested objects, the document and the
 * recordset. SetFalseBooleanXml resets the XML flags between uses.
 */
using ADODB;
using BillingDAO.Libraries;
using System.Xml;

namespace BillingDAO.ConstantsTypes
{
    public class StruCmiXml
    {
        public Recordset                    rcdProdMdb03ADO;
        public XmlDocument                  objXMLDOM;
        public XmlProcessingInstruction     objNode00;
        public XmlComment                   objComment;
        public XmlElement                   objElement;
        public XmlElement                   objNode01;
        public XmlElement                   objNode02;
        public XmlElement                   objRoot;
        public XmlElement                   objNode03;

        public int                          lCpteur;
        public int                          lCpteurBis;
        public int                          lNoFileXml;
        public int?                         vlNoEnregCmiMax;

        public bool                         bAddFragmentEntete;
        public bool                         bAddFragmentLigne;
        public bool                         bFileXmlWithLignes;

        public string                       szPathFileNameXml;
        public string                       szNameBaliseListeLignes;

        public StruArg                      strArg;
        public StruXMLTPModeDeconnecte      strXMLTPMultisite;
        private ClassesDAO                  ClassesDAO { get; set; }
        private ArgumentsDAO                ArgumentsDAO { get; set; }
        /// <summary>
        /// Keeps both DAO references for Initialize, which passes them on to StruArg; nothing else
        /// is created here, so every object field stays null until Initialize runs.
        /// </summary>
        public StruCmiXml(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Clears the three fragment flags and sets the list element name to an empty string; the
        /// document, counters and paths are left untouched.
        /// </summary>
        public void SetFalseBooleanXml()
        {
            bAddFragmentEntete = false;
            bAddFragmentLigne = false;
            bFileXmlWithLignes = false;
            szNameBaliseListeLignes = "";
        }
        /// <summary>
        /// Builds the two nested objects first and then initializes each one. The XmlDocument and
        /// the not-yet-opened Recordset are then replaced with new instances, which discards any
        /// content from an earlier call.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strXMLTPMultisite = new StruXMLTPModeDeconnecte();

            strArg.Initialize();
            strXMLTPMultisite.Initialize();

            objXMLDOM = new XmlDocument();
            rcdProdMdb03ADO = new Recordset();
        }
    }
}
