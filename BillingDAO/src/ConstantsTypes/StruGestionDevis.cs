using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Table buffers for quote handling, plus three flags that record which tree level is current.
    /// </summary>
    public class StruGestionDevis
    {
        public StruTablesMission strTablesMission; // For mission tables

        public TableDevisLMMission strDmm; // for Missions dans un devis
        public TableDevisDateLM strDdl; // for Dates dans un devis
        public TableCategorieComptable strCac; // Catgorie comptable
        public TableMissionMillesime strMimDevisDateLM; // Millesime dans un devis
        public TableMissionCode strMicDevisLMMission; // Mission code dans un devis

        public bool bEstEntite;
        public bool bEstDossierDevis;
        public bool bEstMission;
        
        public void Initialize()
        {
            strTablesMission = new StruTablesMission();

            strDmm = new TableDevisLMMission();
            strDdl = new TableDevisDateLM();
            strCac = new TableCategorieComptable();
            strMimDevisDateLM = new TableMissionMillesime();
            strMicDevisLMMission = new TableMissionCode();

            // The mission tables holder needs its own Initialize call after construction, or its
            // members stay unset.
            strTablesMission.Initialize();

            // All three level flags start false, so no entity, quote folder or mission counts as
            // selected.
            bEstEntite = false;
            bEstDossierDevis = false;
            bEstMission = false;
        }
    }
}
