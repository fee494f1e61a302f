/*
 * Holds a set of field-name strings plus one string value and one nullable integer value;
 * Initialize does nothing, so every field stays null until assigned.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruFieldsFKSync.
  /// </summary>
  public class StruFieldsFKSync
  {
    public string szNameFieldDestDeb;
    public string szNameFieldNoEnregDest;
    public string szNameFieldNoEnregOrigSql;
    public string szNameFieldGuidOrigSql;
    public string szNameFieldNoEnregAccessSql;
    public string szNameFieldGuidDest;
    public string szNameGuidDestDeb;
    public string szFieldNameNoEnregAccess;
    public string szValueGuidFieldSql;
    public int?      vlValueNoEnregFieldSql;

    public void Initialize()
    {
    }
  }
}
