/*
 * Holds the working state for adding a product: a StruArg, a set of table records, and the form's
 * input strings and flag. The constructor only stores the two DAO objects. Initialize must run
 * before any record field is read, because until then every record field is null. Initialize hands
 * the stored DAO objects to the new StruArg, so strArg receives the constructor's arguments only
 * through that call.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Summary description for StruAjoutProduit.
  /// </summary>
	public class StruAjoutProduit
	{
    public StruArg                          strArg;     
    public TableProduits                    strPrdNew;
    public TableProduitTer                  strPteNew;
    public TableProduitAutre                strPraNew;
    public TableCategorieFamille            strCaf;
    public TableFamille                     strFam;
    public TableHistoDossier                strHdo;
    public TableDossiers                    strDos;
    //
    public string                                    szLibelleProduit;
    public string                                    szCodeProduit;
    public string                                    szCodeCategorieProduitFrm;
    public string                                    szCodeFamilleProduitFrm;
    public string                                    szCodeDossierFrm;
    public bool                                      bVpfDatasForEntiteFrm;

    /// <summary>
    /// These two properties are private and are read only when Initialize builds strArg.
    /// </summary>
    private ArgumentsDAO ArgumentsDAO { get; set; }
    private ClassesDAO ClassesDAO { get; set; }

    //
    public StruAjoutProduit(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
		}

    //
    public void Initialize()
    {
      // Each call replaces every record with a fresh instance but leaves the input strings and the
      // flag untouched, so a reused instance keeps their earlier values.
      strArg                                   = new StruArg(ArgumentsDAO, ClassesDAO);
      strPrdNew                                = new TableProduits();
      strPteNew                                = new TableProduitTer();
      strPraNew                                = new TableProduitAutre();
      strCaf                                   = new TableCategorieFamille();
      strFam                                   = new TableFamille();
      strHdo                                   = new TableHistoDossier();
      strDos                                   = new TableDossiers();
      strArg.Initialize();
    }
  }
}
