/*
 * Keeps two parallel sets of TableProduits, TableProduitTer, TableProduitAutre and
 * TableCategorieFamille records, plus one TableDevisFiliereEtatDevis record. These are the same
 * records StruDatasModeRglt holds, without its form controls. Initialize creates a new instance of
 * each, dropping any earlier data.
 */
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    // for gestion du type d'un mode de rglt
    public class StruGestionModeRglt
    {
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
        
        public void Initialize()
        {
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strCaf = new TableCategorieFamille();
            strDfe = new TableDevisFiliereEtatDevis();
            
            strPrdEtatDevisNam = new TableProduits();
            strPteEtatDevisNam = new TableProduitTer();
            strPraEtatDevisNam = new TableProduitAutre();
            strCafEtatDevisNam = new TableCategorieFamille();
        }
    }
}
