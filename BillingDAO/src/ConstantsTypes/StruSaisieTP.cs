/*
 * Holds the working state for one data-entry run: file paths and numbers, an error flag, an ADODB
 * recordset and nested argument, mission-text, offline-XML and destination-recordset structures.
 * Initialize builds each nested structure and then initializes it, in a fixed order. Only the
 * fields Initialize sets get starting values; the rest keep their defaults.
 */
using Microsoft.VisualBasic;

using ADODB;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
  public class StruSaisieTP
  {
    public string szPathFileNameTempSaisieDeconnecteeXml;
    public string szPathFileNamePermSaisieDeconnecteeXml;
    public int iNumFileSaisieDeconnecteeXml;
    public int iNumFileSaisieTPTxt;
    public string szFileNameTxt;
    public string szPathFileNameTemp;
    public ADODB.Recordset rcdPmdADO;
    public bool bErreurSaisieTP;
    public string szPathSaisieTP;
    public int iDelayForWait;
    public string vszFileNameResultTxtMultiFacturationFrm;
    public bool bAfficherRapportFusionMissionFrm;
    public StruArg strArg;
    public StruMissionsTxt strMissionsTxt;
    public StruSaisieDeconnecteeXml strSaisieDeconnecteeXml;
    public StruRcdDest strRcdDestMte;
    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }

    /// <summary>
    /// Only stores the DAOs. Initialize passes them on to the nested StruArg and StruRcdDest.
    /// </summary>
    public StruSaisieTP(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
    }

    public void Initialize()
    {
      this.strArg = new StruArg(ArgumentsDAO, ClassesDAO);
      this.strMissionsTxt = new StruMissionsTxt();
      this.strSaisieDeconnecteeXml = new StruSaisieDeconnecteeXml();
      this.strRcdDestMte = new StruRcdDest(this.ArgumentsDAO, this.ClassesDAO);

      this.strArg.Initialize();
      this.strMissionsTxt.Initialize();
      this.strSaisieDeconnecteeXml.Initialize();
      // The destination structure is initialized with the key "mte", which matches the Mte suffix
      // of the field name.
      this.strRcdDestMte.Initialize("mte");

      // A new, empty recordset replaces any earlier one; it is not opened here.
      this.rcdPmdADO = new Recordset();
      // This is set to null, not an empty string, so callers must check for null before using it.
      this.vszFileNameResultTxtMultiFacturationFrm = null;
      this.bAfficherRapportFusionMissionFrm = false;
      this.iDelayForWait = 10000;
    }
  }
}
