/*
 * Groups what is needed to write a class description as XML: a writer, a target path, three
 * descriptor objects, and a list of per-variable entries kept beside a separate count. The
 * constructor creates the empty list. Initialize creates the three descriptors and initializes
 * each one. Callers assign the writer and the path.
 */
using System.Collections.Generic;
using System.Xml;

namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruClasseCoalaForXml.
  /// </summary>
  public class StruClasseForXml
  {
    //
    //     - Declaration des variables pour retrouver les variables dans le code XML
    //
    public List<StruDescrOneVariabgalneVo> strListeDescrOneVariabgalneVo; // liste des definitions RelDeLEcheanceF
    //
    public XmlTextWriter                             txtWriterXml;
    public string                                    szPathFileNameXml;
    //
    public int                                       lNombreDescrOneVariabgalneVo;
    //
    public StruDescrClasseForXml                     strDescrClasseForXml;
    public StruDescrTiroirXml                        strDescrTiroirXml;
    public StruDescrVariableXml                      strDescrVariableXml;

    public StruClasseForXml()
    {
      strListeDescrOneVariabgalneVo = new List<StruDescrOneVariabgalneVo>();
    }

    public void Initialize()
    {
      strDescrClasseForXml                    = new StruDescrClasseForXml();
      strDescrTiroirXml                       = new StruDescrTiroirXml();
      strDescrVariableXml                     = new StruDescrVariableXml();
      //
      strDescrClasseForXml.Initialize();
      strDescrTiroirXml.Initialize();
      strDescrVariableXml.Initialize();
      // Only the count is reset here; the list is not cleared, so entries already in it remain.
      lNombreDescrOneVariabgalneVo            = 0;
    }
  }
}
