/*
 * Holds the record chosen in a product picker together with the records it points to, and fills or
 * clears them through the DAO helpers. LoadElementsResFrm first looks up the main product into
 * clsStruTableProduit01Prd. It then copies record numbers from that product's strPrd and strPte
 * parts into the other structures and looks each one up in turn, so the main lookup must come
 * first. RazElementsForResultat clears the same eight structures: four table structures through
 * RazStructTables and four product wrappers through their own RazStruTablesPrd.
 */
using System.Windows.Forms; 

namespace BillingDAO.ProduitsCategorie {
    #region "Class ClsChoixProduit01"
    /***************************************************************************
     * CLASSE ClsChoixProduit01
     * **********************************************************************/
    public class ClsChoixProduit01 {

        #region Propriétés - Methodes Get/Set
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }


        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

     

        /// <summary>
        /// Four separate product wrappers, each carrying strPrd, strPte and strPra; Prd holds the
        /// chosen product, and the other three receive products referred to by its strPte part.
        /// </summary>
        public ClsStruTableProduit01 clsStruTableProduit01Prd;
        public ClsStruTableProduit01 clsStruTableProduit01Qualification;
        public ClsStruTableProduit01 clsStruTableProduit01QualitatifNam;
        public ClsStruTableProduit01 clsStruTableProduit01ModeValorisationLM;

        //Strucutre produitCategorie ( produit Catégorie / Collab / Periodicté )
        public Tables.TableCategorieFamille strCafPrd = new Tables.TableCategorieFamille();
        /// <summary>
        /// Filled by LoadElementsResFrm from the mission code, periodicity and collaborator numbers
        /// held in the chosen product's strPte.
        /// </summary>
        public Tables.TableMissionCode strMic = new Tables.TableMissionCode();
        public Tables.TablePeriodicite strMbu = new Tables.TablePeriodicite();
        public Tables.TableCollaborateurs strCol = new Tables.TableCollaborateurs();

        #endregion

        /// <summary>
        /// Only builds the helpers and the empty wrappers; nothing is read from the database until
        /// LoadElementsResFrm runs.
        /// </summary>
        public ClsChoixProduit01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
            : base() {

            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);

            clsStruTableProduit01Prd = new ClsStruTableProduit01(ArgumentsDAO, ClassesDAO);
            clsStruTableProduit01Qualification = new ClsStruTableProduit01(ArgumentsDAO, ClassesDAO);
            clsStruTableProduit01QualitatifNam = new ClsStruTableProduit01(ArgumentsDAO, ClassesDAO);
            clsStruTableProduit01ModeValorisationLM = new ClsStruTableProduit01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Permet de faire une remise à zero de toutes les structures 
        /// utilisées dans le resultat de frmChoixProduit01
        /// </summary>
        /// <remarks></remarks>
        public void RazElementsForResultat() {

            RazStructTables.RazStruTableCategorieFamille(strCafPrd);
            RazStructTables.RazStruTableMissionCode(strMic);

            RazStructTables.RazStruTablePeriodicite(strMbu);
            RazStructTables.RazStruTableCollaborateurs(strCol);

            // The four wrappers are cleared as well, so a later load into them starts from reset
            // values.
            clsStruTableProduit01Prd.RazStruTablesPrd();
            clsStruTableProduit01Qualification.RazStruTablesPrd();
            clsStruTableProduit01QualitatifNam.RazStruTablesPrd();
            clsStruTableProduit01ModeValorisationLM.RazStruTablesPrd();
        }

        /// <summary>
        /// Permet de recuperer en base les valeurs des structures qui
        /// sont utilisées pour l'affichae et l'orgnaisation de frmChoixProduit01
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <remarks></remarks>
        public void LoadElementsResFrm(BillingDAO.ConstantsTypes.StruArg strArgArg) {
            // The main product is read first, with strArgArg and the structures of
            // clsStruTableProduit01Prd as they stand, because every key used below comes from its
            // strPrd or strPte parts.
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strArgArg, clsStruTableProduit01Prd.strPrd, clsStruTableProduit01Prd.strPte, clsStruTableProduit01Prd.strPra);

            // The category is the only link taken from strPrd; the mission code, periodicity,
            // linked products and collaborator all come from strPte.
            strCafPrd.vlCafNoEnreg = clsStruTableProduit01Prd.strPrd.vlPrdNoEnregCaf;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strArgArg, strCafPrd);

            strMic.vlMicNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregMic;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strArgArg, strMic);

            strMbu.vlMbuNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregMbu;
            ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strArgArg, strMbu);

            // Each linked product goes into its own wrapper: its vlPrdNoEnreg is set from the
            // matching strPte field just before the lookup that uses it.
            clsStruTableProduit01ModeValorisationLM.strPrd.vlPrdNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregPrdModeValorisationLM;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strArgArg, clsStruTableProduit01ModeValorisationLM.strPrd, clsStruTableProduit01ModeValorisationLM.strPte, clsStruTableProduit01ModeValorisationLM.strPra);


            clsStruTableProduit01Qualification.strPrd.vlPrdNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregPrdQualification;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strArgArg, clsStruTableProduit01Qualification.strPrd, clsStruTableProduit01Qualification.strPte, clsStruTableProduit01Qualification.strPra);


            clsStruTableProduit01QualitatifNam.strPrd.vlPrdNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregPrdQualitatifNam;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strArgArg, clsStruTableProduit01QualitatifNam.strPrd, clsStruTableProduit01QualitatifNam.strPte, clsStruTableProduit01QualitatifNam.strPra);

            
            strCol.vlColNoEnreg = clsStruTableProduit01Prd.strPte.vlPteNoEnregCol;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strArgArg, strCol);
        }
    }
    #endregion
}
