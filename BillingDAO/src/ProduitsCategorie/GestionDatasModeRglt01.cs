using System;
using System.Windows.Forms;

using ADODB;

using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.ProduitsCategorie
{
    public class GestionDatasModeRglt01
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public GestionDatasModeRglt01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Transferts des arguments dans des variables locales
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Initialisation de la classe
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Fonction : Retourne la clef du Nom du Noeud
        /// </summary>
        /// <param name="szCodeProduitArg"></param>
        /// <returns></returns>
        string szRenvCodeNoeudModeRgltOrDefDfe(string szCodeProduitArg)
        {
            // Root key is "ModeRglt-" plus the product code, with null read as empty; product code
            // CB gives "ModeRglt-CB". Products with equal codes map to one node, so the second is
            // skipped.
            return "ModeRglt-" + ClassesDAO.CopyLibrary.szNullVide(szCodeProduitArg);
        }
        /// <summary>
        /// Fonction : Retourne la clef du Nom du Noeud
        /// </summary>
        string szRenvCodeNoeudEtatDevis(ref StruDatasModeRglt strDatasModeRgltArg)
        {
            // Child key is built from the quote-print record number, with null read as zero; for
            // record 42 the key is "NoEnregDfe-42". Two records with a null number would share
            // "NoEnregDfe-0" and only the first would be added.
            return "NoEnregDfe-" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasModeRgltArg.strDfe.vlDfeNoEnreg));
        }
        /// <summary>
        /// Procedure : Copie les valeurs de la structure StruDatasModeRglt dans la structure StruGestionModeRglt
        /// </summary>
        void CopyDatasStruDatasModeRgltToStruGestionModeRglt(ref StruDatasModeRglt strDatasModeRgltArg, ref StruGestionModeRglt strGestionModeRgltArg)
        {
            // Only the product, ProduitTer, ProduitAutre and category blocks are cloned here; the
            // quote-print blocks are copied separately by the caller that needs them.
            strGestionModeRgltArg.strPrd = strDatasModeRgltArg.strPrd.Clone();
            strGestionModeRgltArg.strPte = strDatasModeRgltArg.strPte.Clone();
            strGestionModeRgltArg.strPra = strDatasModeRgltArg.strPra.Clone();
            strGestionModeRgltArg.strCaf = strDatasModeRgltArg.strCaf.Clone();
        }
        /// <summary>
        /// Procedure : Charger les Etats de devis du Document Filière dans le treeView
        /// </summary>
        void ChargerEtatDevisForDevisFiliereImpression(ref StruDatasModeRglt strDatasModeRgltArg)
        {
            string szQrySelect;
            string szCodeNoeudEtatDevis;
            bool bLoopWhile;
            Recordset rstLocal = new RecordsetClass();
            // Charger les Etats de devis rattachés au Document Filière
            #region Qry Select
            szQrySelect = "Select Dfe01.*, Prd01.*, Pte01.*, Pra01.* ";
            szQrySelect += " From DevisFiliereEtatDevis As Dfe01 ";
            szQrySelect += " Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Dfe01.dfeNoEnregPrdEtatDevisNam)";
            szQrySelect += " Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd)";
            szQrySelect += " Left Join ProduitAutre As Pra01 On (Pra01.praNoEnregPrd = Prd01.prdNoEnreg) ";
            szQrySelect += " Where Dfe01.dfeNoEnregPrdFiliereNam = ";
            szQrySelect += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasModeRgltArg.strPrd.vlPrdNoEnreg, false);
            // Quote-print children are added in the order of the ProduitTer sort field. Products
            // with no ProduitTer row come through the left join with a null sort value.
            szQrySelect += " Order By Pte01.pteFieldForOrderBy";
            #endregion
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocal, szQrySelect, strDatasModeRgltArg.strArg);
            // An empty result skips the loop entirely. Once the loop has started, it stops only
            // when EOF is reached.
            if (rstLocal.RecordCount > 0)
            {
                rstLocal.MoveFirst();
                bLoopWhile = false;
                while (bLoopWhile == false)
                {
                    if (rstLocal.EOF == false)
                    {
                        // Renseigner les structures du Document Filière
                        ClassesDAO.RensStructTables.RensStruTableDevisFiliereEtatDevis(rstLocal, strDatasModeRgltArg.strDfe);
                        ClassesDAO.RensStructTables.RensStruTableProduits(rstLocal, strDatasModeRgltArg.strPrdEtatDevisNam);
                        ClassesDAO.RensStructTables.RensStruTableProduitTer(rstLocal, strDatasModeRgltArg.strPteEtatDevisNam);
                        ClassesDAO.RensStructTables.RensStruTableProduitAutre(rstLocal, strDatasModeRgltArg.strPraEtatDevisNam);
                        // Préparer la clef de Noeuds pour placer un noeud dans le level 2 du TreeView
                        szCodeNoeudEtatDevis = szRenvCodeNoeudEtatDevis(ref strDatasModeRgltArg);
                        // Stocker le node du level 1 dans un variable
                        TreeNode trvLevelRg1 = strDatasModeRgltArg.trvTreeView.Nodes[szRenvCodeNoeudModeRgltOrDefDfe(strDatasModeRgltArg.strPrd.vszPrdCodeProduit)];
                        // Si le Node du Level 1 existe, alors Ajouter le Node du Level 2
                        if ((ClassesDAO.CopyLibrary.bTesteIsNull(trvLevelRg1) == false) && (trvLevelRg1.Nodes[szCodeNoeudEtatDevis] == null))
                        {
                            // Charger le noeud du level 2 : les états de devis
                            trvLevelRg1.Nodes.Add(szCodeNoeudEtatDevis, strDatasModeRgltArg.strPrdEtatDevisNam.vszPrdLibelleProduit, 3);
                            // Affecter le tag du noeud avec les données structurées en StruGestionModeRglt
                            TreeNode trvLevelRg2 = trvLevelRg1.Nodes[szCodeNoeudEtatDevis];
                            StruGestionModeRglt strGestionModeRgltLocal = new StruGestionModeRglt();
                            strGestionModeRgltLocal.Initialize();
                            CopyDatasStruDatasModeRgltToStruGestionModeRglt(ref strDatasModeRgltArg, ref strGestionModeRgltLocal);
                            // Each child node gets its own cloned copy of the quote-print data,
                            // because the strDfe and EtatDevisNam fields of the shared argument
                            // are overwritten on the next row and the tag would otherwise follow
                            // them.
                            strGestionModeRgltLocal.strDfe = strDatasModeRgltArg.strDfe.Clone();
                            strGestionModeRgltLocal.strPrdEtatDevisNam = strDatasModeRgltArg.strPrdEtatDevisNam.Clone();
                            strGestionModeRgltLocal.strPteEtatDevisNam = strDatasModeRgltArg.strPteEtatDevisNam.Clone();
                            strGestionModeRgltLocal.strPraEtatDevisNam = strDatasModeRgltArg.strPraEtatDevisNam.Clone();
                            strGestionModeRgltLocal.strCafEtatDevisNam = strDatasModeRgltArg.strCafEtatDevisNam.Clone();
                            trvLevelRg2.Tag = strGestionModeRgltLocal;
                        }
                        // Enrg Suivant
                        rstLocal.MoveNext();
                    }
                    else
                    {
                        bLoopWhile = true;
                    }
                }
            }
            // Fermer le RecordSet
            rstLocal.Close();
        }
        /// <summary>
        /// Fonction : Retourne la Qry select de la liste des produits à charger dans le TreeView
        /// </summary>
        string szRenvQryForModeRglt(ref StruDatasModeRglt strDatasModeRgltArg)
        {
            return "Select * From Produits " +
                "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) " +
                "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) " +
                "Inner Join CategorieFamille On (Produits.prdNoEnregCaf = CategorieFamille.cafNoEnreg) " +
                "Where CategorieFamille.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(strDatasModeRgltArg.szCodeCategorie, false) +
                " Order By Produits.prdLibelleProduit";
        }
        /// <summary>
        /// Procédure : Chargement des Modes de Règlement dans le TreeView : + etatdevis si Filière
        /// </summary>
        /// <param name="strDatasModeRgltArg"></param>
        void ChargerModeRgltForTreeView(ref StruDatasModeRglt strDatasModeRgltArg)
        {
            string szQrySelect;
            string szCodeNoeudModeRglt;
            bool bLoopWhile;
            Recordset rstLocal = new RecordsetClass(); ;
            // Charger les Modes de Règlement de l'entreprise
            szQrySelect = szRenvQryForModeRglt(ref strDatasModeRgltArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocal, szQrySelect, strDatasModeRgltArg.strArg);
            // An empty category leaves the tree with no nodes, apart from any that were kept when
            // clearing was not requested.
            if (rstLocal.RecordCount > 0)
            {
                rstLocal.MoveFirst();
                bLoopWhile = false;
                while (bLoopWhile == false)
                {
                    if (rstLocal.EOF == false)
                    {
                        // Renseigner les structures de données pour la gestion du produit et éléments associés
                        ClassesDAO.RensStructTables.RensStruTableProduits(rstLocal, strDatasModeRgltArg.strPrd);
                        ClassesDAO.RensStructTables.RensStruTableProduitTer(rstLocal, strDatasModeRgltArg.strPte);
                        ClassesDAO.RensStructTables.RensStruTableProduitAutre(rstLocal, strDatasModeRgltArg.strPra);
                        ClassesDAO.RensStructTables.RensStruTableCategorieFamille(rstLocal, strDatasModeRgltArg.strCaf);
                        // Charger le noeud dans la collection des noeuds
                        szCodeNoeudModeRglt = szRenvCodeNoeudModeRgltOrDefDfe(strDatasModeRgltArg.strPrd.vszPrdCodeProduit);
                        // The node is added only when its key is new; a product whose key already
                        // exists keeps the first node, its tag and its context menu.
                        if (strDatasModeRgltArg.trvTreeView.Nodes[szCodeNoeudModeRglt] == null)
                        {
                            // Add Node
                            strDatasModeRgltArg.trvTreeView.Nodes.Add(szCodeNoeudModeRglt, strDatasModeRgltArg.strPrd.vszPrdLibelleProduit, 1);
                            // Affecter le tag du noeud avec les données structurées en StruGestionModeRglt
                            TreeNode trvNoeud = strDatasModeRgltArg.trvTreeView.Nodes[szCodeNoeudModeRglt];
                            StruGestionModeRglt strGestionModeRgltLocal = new StruGestionModeRglt();
                            strGestionModeRgltLocal.Initialize();
                            CopyDatasStruDatasModeRgltToStruGestionModeRglt(ref strDatasModeRgltArg, ref strGestionModeRgltLocal);
                            // Affecter le menu context sur le noeud
                            trvNoeud.ContextMenuStrip = strDatasModeRgltArg.contextMenuModeRglt;
                            // Affecter le tag avec les structures
                            trvNoeud.Tag = strGestionModeRgltLocal;
                        }
                        // Si on gère les Document Filières, alors il faut charger les filières (Attention au modes de règlement)
                        if (strDatasModeRgltArg.szCodeCategorie == "FILIERENAM")
                        {
                            // Runs once per payment method row, reusing the shared
                            // strDatasModeRglt fields just filled for this product; the child
                            // query filters on strPrd.vlPrdNoEnreg, so this call must come after
                            // the RensStruTable calls above.
                            ChargerEtatDevisForDevisFiliereImpression(ref strDatasModeRgltArg);
                            // The parent node is looked up again by key rather than reused from
                            // the Add above, because when the key already existed no node was
                            // added; ExpandAll then opens the method together with any quote-print
                            // children just attached.
                            strDatasModeRgltArg.trvTreeView.Nodes[szCodeNoeudModeRglt].ExpandAll();
                        }
                        // Enrg suivant
                        rstLocal.MoveNext();
                    }
                    else
                    {
                        bLoopWhile = true;
                    }
                }
            }
            // Fermer le RecordSet
            rstLocal.Close();
        }
        /// <summary>
        /// Procédure : Lance le chargement dans le TreeView
        /// </summary>
        /// <param name="strDatasModeRgltArg"></param>
        /// <param name="bSupprTreeViewArg"></param>
        public void LancerChargerTreeViewForGestionDatasModeRglt(ref StruDatasModeRglt strDatasModeRgltArg, bool bSupprTreeViewArg)
        {
            // Ouvrir la base SqlServer GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Supprimer les Noeuds du TreeView
            if (bSupprTreeViewArg == true)
            {
                Libraries.TreeView01 TreeView01 = new Libraries.TreeView01(ArgumentsDAO, ClassesDAO);
                TreeView01.SupprimerAllNodesOnTreeView(ref strDatasModeRgltArg.trvTreeView);
            }
            // Charger les icônes
            #region Initialiser les images du TreeView
            strDatasModeRgltArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            // The default image index 3 is the same one used for the quote-print child nodes;
            // payment method nodes pass 1 explicitly when they are added.
            strDatasModeRgltArg.trvTreeView.ImageIndex = 3;
            #endregion
            // Lancer création et chargement des Document Filière s'il y a lieu
            if (strDatasModeRgltArg.szCodeCategorie == "FILIERENAM")
            {
                // Lancer EXECUTE procGIAddEnregInDfeForFiliereNam au cas où il manquerait des enrg dans la table
                string szQrySelect = "EXECUTE procGIAddEnregInDfeForFiliereNam ";
                szQrySelect += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                // Errors from this call show no dialog and do not end the program, and the loading
                // below runs either way.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySelect, strDatasModeRgltArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Lancer chargement dans le TreeView
            ChargerModeRgltForTreeView(ref strDatasModeRgltArg);
            // Refermer la base SqlServer
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltArg.strArg.strTbaSql);
        }
    }
}
