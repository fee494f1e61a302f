#region Usings

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Working state for the maintenance tasks: deleting, renaming and resetting client files,
    /// staff, products, missions and reference data. Fields hold no usable values until Initialize
    /// runs.
    /// </summary>
    public class StruMaintSql
    {
        /// <summary>
        /// Kept only to pass on to the helper objects built in Initialize; they must be set before
        /// Initialize is called.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Created and initialized in Initialize, so it is null until then.
        /// </summary>
        public StruSupprOneData strSupprOneData;
        
        public StruMaintCom strMaintCom;
        
        /// <summary>
        /// Default instance set by Initialize, so callers can fill its columns without a null
        /// check.
        /// </summary>
        public TableDossiers strDos;                                            //Enregistrement courant de la table des Dossiers
        
        public TableCollaborateurs strCol;                                      //Enregistrement courant de la table des Collaborateurs
        
        public TableReference strRef;                                           //Enregistrement courant de la table des Codes Bureaux/Services/...
        
        public TablePlageTempsSemType strPtt;                                   //Enregistrement courant de la table des Semaines Types
        
        public TableMissionCode strMicSuppr;                                    //Enregistrement courant de la table des mission sur codes
        
        public int? vlMicNoEnregSuppr;                                          //NoEnreg de la mission sur code
        
        /// <summary>
        /// Initialize never creates this one, unlike strMicSuppr and strMbuSuppr, so it stays null
        /// until a caller assigns it.
        /// </summary>
        public TableMissionMillesime strMimSuppr;                               //Mission sur millsime à effacer
        
        public int? vlMimNoEnregSuppr;                                          //NoEnreg de la mission sur millsime
        
        public TablePeriodicite strMbuSuppr;                                    //Enregistrement courant de la table des périodicites
        
        public int? vlMbuNoEnregSuppr;                                          //NoEnreg de la périodicité
        
        /// <summary>
        /// When true the periodicity is removed and vszNewCodePeriodicite is not needed.
        /// </summary>
        public bool bSupprPeriodicite;                                          //Supprimer la périodicité au lieu de la changer ?
        
        public string vszNewCodePeriodicite;                                    //Nouveau code périodicité pour modif des activités liées
        
        /// <summary>
        /// The Old, New and Arch record groups each get their own instances in Initialize, so
        /// filling one group never changes another.
        /// </summary>
        public TableProduits strPrdOld;                                         //Anc enregistrement courant de la table des Produits
        
        public TableProduitTer strPteOld;                                       //Anc enregistrement des infos supplémentaires sur prdct Terrain
        
        public TableProduitAutre strPraOld;                                     //Anc enregistrement des infos supplémentaires sur prdct Autre
        
        public TableProduits strPrdNew;                                         //Nouv enregistrement courant de la table des Produits
        
        public TableProduitTer strPteNew;                                       //Nouv enregistrement des infos supplémentaires sur prdct Terrain
        
        public TableProduitAutre strPraNew;                                     //Nouv enregistrement des infos supplémentaires sur prdct Autre
        
        public TableProduits strPrdArch;                                        //Enregistrement courant de la table des Produits
        
        public TableProduitTer strPteArch;                                      //Enregistrement des infos supplémentaires sur prdct Terrain
        
        public TableProduitAutre strPraArch;                                    //Enregistrement des infos supplémentaires sur prdct Autre
        
        public TableCategorieFamille strCaf;                                    //Enregistrement courant de la table des Catégories/Familles
        
        public TableCategorieFamille strCafArch;                                //Enregistrement courant de la table des Catégories/Familles
        
        public string vszCodeCategorie;                                         //Code catégorie courante dans les filtres
        
        public string vszCodeProduitOld;                                        //Ancien code produit du fichier Excel
        
        public string vszCodeProduitNew;                                        //Nouveau code produit du fichier Excel
        
        public int? vlPrdNoEnregOld;                                            //NoEnreg de l'ancien produit saisi dans le fichier Excel
        
        public int? vlPrdNoEnregNew;                                            //NoEnreg du nouveau  produit saisi dans le fichier Excel
        
        public string vszCodeSemaineTypeOld02;                                  //Ancien code Semaine Type du fichier Excel
        
        public string vszCodeSemaineTypeNew02;                                  //Nouveau code Semaine Type du fichier Excel
        
        public string vszLibelleSemaineTypeNew02;                               //Nouveau libelle Semaine Type du fichier Excel
        
        public string vszCodeCalendrierOld02;                                   //Ancien code Calendrier du fichier Excel
        
        public string vszCodeCalendrierNew02;                                   //Nouveau code Calendrier du fichier Excel
        
        public string vszLibelleCalendrierNew02;                                //Nouveau libelle Calendrier du fichier Excel
        
        public string vszCodeCollaboOld01;                                      //Ancien code Collaboateur du fichier Excel
        
        public string vszCodeCollaboNew01;                                      //Nouveau code Collaborateur du fichier Excel
        
        /// <summary>
        /// These 02 variants sit beside the 01 codes because the spreadsheet layout changes once it
        /// is saved again.
        /// </summary>
        public string vszCodeCollaboOld02;                                      //Ancien code Collaboateur du fichier Excel (car OOo change la présentation à l'enregistrement)
        
        public string vszCodeCollaboNew02;                                      //Nouveau code Collaborateur du fichier Excel (car OOo change la présentation à l'enregistrement)
        
        public string vszCodeDossierSuppr;                                      //Code du dossier à supprimer
        
        public string vszCodeDossierEffacerExtrait;                             //Code du dossier pour effacer l'archive depot
        
        public string vszCodeDossierNewChange;                                  //Nouveau code du dossier pour changer le code du dossier
        
        public string vszCodeDossierOldChange;                                  //Ancien code du dossier pour changer le code du dossier
        
        public string vszCodeCollaboSuppr;                                      //Code du collaborateur à supprimer
        
        public string vszCodeProduitSuppr;                                      //Code du produit à supprimer
        
        public string vszTypeProduitSuppr;                                      //Type du produit à supprimer
        
        #region Maintenance des dossiers

        public string vszCodeDossierSuppr01;                                    //Code du dossier à supprimer

        public string vszPathFileNameExcelDossierSuppr01;                       //Nom complet du fichier Excell(Trappage des dossiers à supprimer)

        public string vszNameFeuilleExcelDossierSuppr01;                        //Nom de la feuille Excell(Trappage des dossiers à supprimer)

        public int iChoixSupprDossier01;                                        //Choix de la suppression des dossiers
        /// <summary>
        /// Set per run; Initialize leaves every bool in this class false.
        /// </summary>
        public bool bSupprDossierWithoutData;
        public ClsForDataCombo clsForDataComboXlsDossierSuppr01;
        public int lNoLigneExcelDossierSuppr01;
        /// <summary>
        /// Each StruRcdDest below is tied to its own table alias by Initialize ("tdo", "tcr",
        /// "tdd"), so the three must not be swapped.
        /// </summary>
        public StruRcdDest strRcdDestTdo;                                       //Variables de la table destination TableDonnees
        public int lNoEnregTdo;                                                 //NoEnreg dans la table des données des différents traitements
        
        #endregion //Maintenance des dossiers
        
        #region Maintenance des collaborateurs
        
        public string vszCodeCollaboSuppr01;                                    //Code du collaborateur à supprimer
        
        public string vszPathFileNameExcelCollaboSuppr01;                       //Nom complet du fichier Excell(Trappage des collaborateurs à supprimer)
        
        public string vszNameFeuilleExcelCollaboSuppr01;                        //Nom de la feuille Excell(Trappage des collaborateurs à supprimer)
        
        public int iChoixSupprCollabo01;                                        //Choix de la suppression des collaborateurs
        public bool bSupprCollaboWithoutData;
        /// <summary>
        /// This combo and line number serve the product deletion, even though they are declared in
        /// the staff region.
        /// </summary>
        public ClsForDataCombo clsForDataComboXlsProduitSuppr01;
        public int lNoLigneExcelProduitSuppr01;
        /// <summary>
        /// Destination bound to alias "tdd"; szCodeApplicationForTdd is set to mark the deletions
        /// traced through it.
        /// </summary>
        public StruRcdDest strRcdDestTdd;                                       //Variables de la table destination TableDonnees
        public int lNoEnregTdd;
        
        public ClsForDataCombo clsForDataComboXlsCollaboSuppr01;
        public int lNoLigneExcelCollaboSuppr01;
        public StruRcdDest strRcdDestTcr;                                       //Variables de la table destination TableDonnees
        public int lNoEnregTcr;
        
        public int lNbrCollabosInexistants;                                     //Nombre de collabos code inconnus dans la table Donnees
        public bool bRechCollabosWithMessErreur;                                //Recherche des collabos avec mise à jour du message d'erreur
        public bool bArchiverCollaboInexistant;                                 //Archivage des collabos inconnus de l'agenda
        /// <summary>
        /// Initialize sets this to 3, so a later Initialize call undoes any other group chosen
        /// before it.
        /// </summary>
        public int? viGrpColArchive;                                            //Groupe des collaborateurs archivés
        #endregion //Maintenance des collaborateurs
        #region Maintenance des produits

        public string vszPathFileNameExcelProduitSuppr01;                       //Nom complet du fichier Excell(Trappage des produits à supprimer)
        public string vszNameFeuilleExcelProduitSuppr01;                        //Nom de la feuille Excell(Trappage des produits à supprimer)
        public int iChoixSupprProduit01;                                        //Choix de la suppression des produits
        public bool bSupprProduitWithoutData;
        public bool bOkRenommerCodeProduit;                                     //Renommer le code produit dans les budgets
        #endregion //Maintenance des produits
        
        /// <summary>
        /// Set by Initialize to "SUPPR_PRD_TDD"; szCodeAppliSupprEntGrpDosCol and
        /// szCodeAppliSupprMissions are left null and must be set by the caller.
        /// </summary>
        public string szCodeApplicationForTdd;                                  //Code de l'application pour trace de suppression dans Tdd
        public string szCodeAppliSupprEntGrpDosCol;                             //Code de l'application pour trace de suppression Entité,groupe,dossier,collabo
        
        /// <summary>
        /// Reset switches: each one enables one kind of reset and all of them start false.
        /// </summary>
        public bool bRazGestionCabinet;                                         //Remise à ZERO de la gestion de cabinet
        public bool bRazBudgetsPlannings;                                       //Remise à ZERO des Budgets et Plannings
        public bool bRazMissions;                                               //Remise à ZERO des Missions
        public bool bRazGroupesFacturation;                                     //Remise à ZERO des groupes de facturation
        public bool bEffacerLibellesMissionNonUtilises;                         //Effacer les libellés de mission non utilisés
        public bool bEffacerMillesimesMissionNonUtilises;                       //Effacer les millésimes de mission non utilisés
        public bool bRazLettreMissionSimplifiee;                                //Remise à ZERO des lettres de missions simplifiées
        public bool bRazLettreMissionDevisPMDossiers;                           //Remise à ZERO des Lettres de Missions/Devis PM des dossiers
        public bool bRazModelesDevisPM;                                         //Remise à ZERO des Modèles de devis PM
        public bool bEffacerARChgtMission;                                      //Effacer les changements de mission
        public bool bRazLibellesCommentaires;                                   //Remise à ZERO des Libellés commentaires
        public bool bRazExercicesComptables;                                    //Remise à ZERO des exercices comptables
        public bool bRazSemCldTypeCldColl;                                      //Remise à ZERO des SemCldTypeCldColl

        public int? vlNoEnregEnt;                                               //NoEnreg de l'entité
        public int? vlNoEnregGrp;                                               //NoEnreg du groupe
        public int? vlNoEnregMisForSuppr;                                       //NoEnreg MissionCde
        public int? vlNbreMissionsForSuppr;                                     //Nbre de missions attachées à un code mission
        public string szCodeAppliSupprMissions;                                 //Code de l'application pour le suppression en Missions
        
        /// <summary>
        /// Only stores the DAO context; all member objects are created later, in Initialize.
        /// </summary>
        public StruMaintSql(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        /// <summary>
        /// Builds fresh instances for every record holder, so calling it again throws away any
        /// state already filled in.
        /// </summary>
        public void Initialize()
        {
            strSupprOneData = new StruSupprOneData();
            strSupprOneData.Initialize();
            
            strMaintCom = new StruMaintCom();
            strMaintCom.Initialize();
            
            strDos = new TableDossiers();
            
            strCol = new TableCollaborateurs();
            
            strRef = new TableReference();
            
            strPtt = new TablePlageTempsSemType();
            
            strMicSuppr = new TableMissionCode();
            strMbuSuppr = new TablePeriodicite();
            
            strPrdOld = new TableProduits();
            strPteOld = new TableProduitTer();
            strPraOld = new TableProduitAutre();
            
            strPrdNew = new TableProduits();
            strPteNew = new TableProduitTer();
            strPraNew = new TableProduitAutre();
            
            strPrdArch = new TableProduits();
            strPteArch = new TableProduitTer();
            strPraArch = new TableProduitAutre();
            
            strCaf = new TableCategorieFamille();
            strCafArch = new TableCategorieFamille();
            
            // All three destinations are created before any of them is initialized; each
            // Initialize call binds one destination to its table alias.
            strRcdDestTdo = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTcr = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTdd = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTdo.Initialize("tdo");
            strRcdDestTcr.Initialize("tcr");
            strRcdDestTdd.Initialize("tdd");
            
            // Only the three spreadsheet combos are created here; the other reference fields keep
            // their previous values.
            clsForDataComboXlsDossierSuppr01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboXlsCollaboSuppr01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboXlsProduitSuppr01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            viGrpColArchive = 3;

            szCodeApplicationForTdd = "SUPPR_PRD_TDD";
        }
    }
}
