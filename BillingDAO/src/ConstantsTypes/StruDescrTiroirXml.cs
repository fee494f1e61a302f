/*
 * Holds a descriptor with a name, five flags and two text fields. Initialize sets every flag to
 * false and both text fields to empty strings but leaves szNom as it was, so callers assign the
 * name themselves.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruDescrTiroirXml.
  /// </summary>
  public class StruDescrTiroirXml
  {
    public string szNom;
    public bool   bEstTransparent;
    public bool   bEstCacheParDefaut;
    public bool   bEstRelationClient;
    public bool   bACocher;
    public bool   bHistorique;
    public string szCommentaire;
    public string szBulle;
    //
    public void Initialize()
    {
      bEstTransparent                         = false;
      bEstCacheParDefaut                      = false;
      bEstRelationClient                      = false;
      bACocher                                = false;
      bHistorique                             = false;
      szCommentaire                           = "";
      szBulle                                 = "";
    }
  }
}
