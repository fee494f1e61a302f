namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruDescrOneVariabgalneVo.
  /// </summary>
  public class StruDescrOneVariabgalneVo
  {
    /// <summary>
    /// Code, name, type and visibility of one attribute; this class has no Initialize, so the
    /// fields keep their language defaults.
    /// </summary>
    public string szCodeAttribut;
    public string szNomAttribut;
    public int    iTypeAttribut;
    public bool   bAfficheAttribut;
  }
}
