/*
 * Holds four bRupt and bTotalisation flags, a view name, code, label and separator strings, a
 * nullable record number and a TableLibelleZoneLibre record. Initialize only creates a new strLzl.
 * The flags are false on a new instance, and every other field keeps its value on reuse.
 */
namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruSynBudgReaFac.
  /// </summary>
  public class StruSynBudgReaFac
  {
    //  Autres dans l'ordre de la Stru
    public bool                                      bRuptOnGroupeFacturation;
    public bool                                      bRuptOnEntite;
    public bool                                      bRuptOnActivite;
    public bool                                      bTotalisationMillDoss;
    //  Stru vers le state
    public string                                        szViewNameOrig;//sorRequeteVueDStat$
    public string                                        szCodeDossier;
    public string                                        szCompteClient;
    public int?                                          vlNoEnregDosDossier;
    public string                                        szDescr;
    public string                                        szCarSep;
    public string                                        szTitreData;
    public string                                        szLibelleData;
    //  Strus
    public BillingDAO.Tables.TableLibelleZoneLibre strLzl;

    public void Initialize()
    {
      // Each call replaces strLzl, so data held in the earlier record is no longer reachable
      // through this field.
      strLzl                     = new BillingDAO.Tables.TableLibelleZoneLibre();
    }
  }
}
