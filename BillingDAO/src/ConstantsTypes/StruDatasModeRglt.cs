/*
 * Gathers the state of a mode-rglt form: its tree view, context menu and grid, its saved and
 * read-only flags, a category code, and two parallel sets of product, category-family and
 * quote-state table records. The constructor stores the DAO objects. Initialize uses them to build
 * the StruArg and a StruRcdDest, and it creates every table record, so it must run before any of
 * these members are read. Calling it again replaces them all with new instances.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasModeRglt
    {
        public StruArg strArg;

        public TreeView trvTreeView;
        public ContextMenuStrip contextMenuModeRglt;

        public CustomDataGridView grdDataGridDocumentsFiliere;

        public bool bTableauSauvegarde;
        public bool bDroitsLectureSeule;

        public string szCodeCategorie;

        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        public TableCategorieFamille strCaf;
        public TableDevisFiliereEtatDevis strDfe;
        
        // for gestion du type d'un mode de rglt
        public TableProduits strPrdEtatDevisNam;
        public TableProduitTer strPteEtatDevisNam;
        public TableProduitAutre strPraEtatDevisNam;
        public TableCategorieFamille strCafEtatDevisNam;
        
        public StruRcdDest strRcdDestTdd;
        public int lNoEnregTdd;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruDatasModeRglt(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strCaf = new TableCategorieFamille();
            strDfe = new TableDevisFiliereEtatDevis();
            
            // The EtatDevisNam set is a separate instance of each table type, so loading one set
            // leaves the other untouched.
            strPrdEtatDevisNam = new TableProduits();
            strPteEtatDevisNam = new TableProduitTer();
            strPraEtatDevisNam = new TableProduitAutre();
            strCafEtatDevisNam = new TableCategorieFamille();
            
            // The record destination gets the "tdd" key as soon as it is created. lNoEnregTdd is
            // not set here and keeps its current value.
            strRcdDestTdd = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTdd.Initialize("tdd");
            
            // The argument block is initialized last, after every record object exists.
            strArg.Initialize();
        }
    }
}
