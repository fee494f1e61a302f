namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruFK.
  /// </summary>
  public class StruFK
  {
    /// <summary>
    /// Pairs a table prefix with the full table name, used to resolve foreign keys.
    /// </summary>
    public string szRadicalTable;
    public string szNomTable;

    public void Initialize()
    {
    }
  }
}
