/*
 * Holds a table name, field names of that table and two value strings; Initialize does nothing, so
 * each stays null until assigned.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruCompteClient.
  /// </summary>
  public class StruCompteClient
  {
    public string szTableNameCcc;
    public string szFieldNoPosteCcc;
    public string szFieldCodeApplicationCcc;
    public string szFieldCompteClientCcc;
    public string szFieldCodeEntiteCcc;
    public string szFieldCodeDossierCcc;
    public string vszCodeEntiteCcc;
    public string vszCodeApplicationCcc;
		
    public void Initialize()
    {
    }
  }
}
