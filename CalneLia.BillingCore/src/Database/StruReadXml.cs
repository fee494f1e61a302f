using System.Xml;

namespace CalneLia.BillingCore.Database
{
public class StruReadXml
{
   public string  vszXMLPath;                 // Chemin complet ( avec file name ) du file Xml à recupérer
   public string  szPathFileNameXmlRead,      // Chemin complet ( avec file name ) du file name Xml à récupérer
           szNameFileXmlRead;          // file Name du file Xml à récupérer   
   public bool  bFileXmlASupprimer,   // Flag si file file Xml recup doit être supprimer après son utilisation ?
         bExisteFileXmlRead;  // Flag si file file Xml à récupérer existe bien
   public bool  bWriteFileXmlAmi;
   public int  iTypeTrait;  // 1 : Récup Xml avec importation DataBase ( write table CMI( Coala Mission Invisible)..)
                     // 2 : Récup Xml avec réecriture d'un file Xml provennant de GI Temps si Version différente
   public string  szDecimalSeparator;  // Decimal Separator value

public XmlDocument  objXMLDOMCmi;  // Source xml document , recupéré soit de Gi Temps ( identique récup web ..)
public XmlNodeList  objNodes, // Working nodes prcp01
             objNodesTP, // Working nodes time auditor
             objNodes02; // Working nodes prcp02
public XmlNode  objBookNode,       // Working node
         objBookNodeTP,     // Working node
         objBookNode02,     // Working node
         objBookNode03Sepa, // Working node
         objBookNodeDrctDbtTxInf,
         objBookNodeEnteteSepa;

//  Used when decode version is different
public XmlDocument  objXMLDOMAmi;  // Destination xml document , version courante    
public XmlProcessingInstruction  objNode00;  // new node into working document no 00=PI          
public XmlComment  objComment;   //xml comment node           
public XmlElement  objElement, // xml element     
            objNode01,  // new node into working document no 01    
            objNode02,  // new node into working document no 02
            objRoot,    // root element 
            objNode03;  // new node into working document no 03

public string  szFileNameXmlAmi;
public bool  bFileXmlLoad;

public XmlNamespaceManager  NsManager;
public bool  bNsManagerLoad;

public StruReadXml()
{

}

/// <summary>
/// Both documents stay null until this runs, and GetNsManager reads objXMLDOMCmi without a null
/// check.
/// </summary>
public void  Initialize()
{
   objXMLDOMCmi = new XmlDocument();
   objXMLDOMAmi = new XmlDocument();
}

/// <summary>
/// Builds the manager once and caches it. The root's namespace is registered under the prefix
/// "default" so XPath can reach unprefixed elements. objXMLDOMCmi must already be loaded with a
/// root element; otherwise DocumentElement is null and reading its NamespaceURI throws.
/// </summary>
public XmlNamespaceManager GetNsManager()
{
 // The cached manager is bound to the name table of the document it was built from.
 if (!this.bNsManagerLoad)
 {
	   NsManager = new XmlNamespaceManager(objXMLDOMCmi.NameTable);
      NsManager.AddNamespace("default", objXMLDOMCmi.DocumentElement.NamespaceURI);
      bNsManagerLoad = true;
 }

 return NsManager;
}

public void  SetNsManagerNull()
{
   bNsManagerLoad = false;
   NsManager = null;
}
/// <summary>
/// The cached manager is cleared first, so a later GetNsManager builds a new one instead of
/// returning one tied to the discarded document.
/// </summary>
public void   SetObjXMLDOMCmiToNull()
{
 SetNsManagerNull();
 objXMLDOMCmi = null;
}

}
}
