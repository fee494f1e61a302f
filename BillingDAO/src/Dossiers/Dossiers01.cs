/*
 * Refreshes derived data for every client file by opening the SQL Server connection, executing one
 * stored procedure and closing the connection, all through the library objects given to the
 * constructor.
 */
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Dossiers
{
  public class Dossiers01
  {
    private ArgumentsDAO ArgumentsDAO { get; set; }
    /// <summary>
    /// Supplies the database library that opens, runs and closes the connection in this class.
    /// </summary>
    private ClassesDAO ClassesDAO { get; set; }

    //----------------------------------------------------------------------------------------------------------------
    public Dossiers01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
    }

    //--------------------------------------------------------------------------------------------------------------------------
    public void RensDossierQuatreForAllDossiers(StruArg strArgArg)
    {
      // The procedure runs on the server against every client file in one call; the whole refresh
      // happens in the database, not row by row here.
      ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
      string szQryLoc = "EXECUTE procGIRensDossierQuatreForAllDossiers";
      // The statement runs on the connection held in strTbaSql, which must be the one opened just
      // above.
      ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryLoc, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
	    // Closing right after the call leaves no connection open between uses.
	    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
    }
  }
}
