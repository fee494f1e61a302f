/*
 * Holds four string fields describing a class; Initialize does nothing, so they start as null.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruDescrClasseForXml.
  /// </summary>
  public class StruDescrClasseForXml
  {
    public string szNom;
    public string szNomAbrege;
    public string szSuperClasse;
    public string szApplication;
    //
    public void Initialize()
    {
    }
  }
}
