/*
 * Fills a WinForms TreeView from SQL Server through ADODB recordsets, in three levels: entity
 * nodes from Dossiers, under each entity its qualification products and a grouping node of
 * fiscal-power products, and under qualification nodes the collaborators.
 * LancerChargerTreeViewForGestionDatasHistoColEnt sets the order: open the base, clear the tree,
 * add the entities, call ChargerEntitesAndCollabos twice (collaborators with a product, then
 * without one), and close the base. Each created node gets a StruGestionHistoEntCol in its Tag,
 * holding flags that tell the node's kind and cloned copies of the rows it came from. Later passes
 * find nodes again through string keys built by the szRenvCodeNoeud helpers, so an entity node
 * must exist before its children are looked up. The other public methods copy cells from the
 * previous grid row into a newly added one.
 */
using System;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;


using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using ADODB;
using System.Windows.Forms;

using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingPresentation;
using BillingPresentation = CalneLia.BillingPresentation;

using VB = Microsoft.VisualBasic;


namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Keeps the argument and library objects given at construction and passes them to every
    /// StruGestionHistoEntCol it creates; the tree, its context menus, the connection arguments and
    /// the password flag all travel in the StruDatasHistoEntCol passed by reference.
    /// </summary>
    public class GestionDatasHistoEntCol01
    {
        /// <summary>
        /// Argument object given to the constructor; it is handed on to each StruGestionHistoEntCol
        /// and to the TreeView01 helper.
        /// </summary>
        private ArgumentsDAO vfConstantsObj { get; set; }
        /// <summary>
        /// Library holder through which SQL building, null-to-default conversions, recordset
        /// opening and row-to-struct copying all go.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the ImageList that the loading method attaches to the tree before nodes are
        /// added with image indexes.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        //------------------------------------------------------
        //CONSTRUCTEUR
        //------------------------------------------------------
        public GestionDatasHistoEntCol01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both objects are stored before the helpers are built, since three of the helpers
            // take the same pair.
            vfConstantsObj = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // RazStructTables is created without arguments; the other three helpers share the
            // constructor's argument and library objects.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        //----------------------------------------------------------
        //FONCTIONS - creation code des noeuds de chaque objet (entite, qualif, collabo)
        //----------------------------------------------------------
        /// <summary>
        /// Ancien: szRenvKeyNodeEnt
        /// </summary>
        /// <param name="szCodeEntiteArg"></param>
        /// <returns></returns>
        private string szRenvCodeNoeudEntiteAllPuissFiscaleVehic(string szCodeEntiteArg)
        {
            // Key of the grouping node for fiscal powers under one entity; there is no separator
            // after the prefix, so code "D01" gives "entite-PuissFiscaleVehicD01". It is only
            // searched among that entity's direct children, so it only has to be unique there.
            return "entite-PuissFiscaleVehic" + ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg);
        }

        private string szRenvCodeNoeudEntite(string szCodeEntiteArg)
        {
            // Entity key, used both when a root node is added and when later passes look it up
            // among root nodes; code "D01" gives "entite-D01". The unassigned node is keyed by
            // passing null here, so a collaborator row whose joined dossier code is read as null
            // looks up that same node.
            return "entite-" + ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg);
        }

        private string szRenvCodeNoeudEntiteQualifPuissFiscaleVehic(string szCodeEntiteArg, int? vlPrdNoEnregArg)
        {
            // Key of a qualification or fiscal-power product under one entity. It holds both the
            // dossier code and the product number because the same product is added under every
            // entity. Code "D01" with product 42 gives "entiteQualifPuissFiscaleVehic-D01-42". A
            // missing product number goes through lNullZero, and the unknown-qualification check
            // in ChargerEntitesAndCollabos tests that same value.
            return "entiteQualifPuissFiscaleVehic-" + ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg) + "-" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlPrdNoEnregArg));
        }

        //szRenvQrySqlEntites
        private string szRenvQryEntitesOnTableDossiers(ref StruDatasHistoEntCol strDatasHistoEntColArg, Boolean bChargerQualificationArg, string szCodeEntiteArg)
        {
            // Builds the dossier query shared by the entity pass (bChargerQualificationArg false)
            // and the qualification pass (true). DossierTer and DossierQuatre are left-joined, so
            // a dossier with no extension row is still returned.
            string szRenvQrySqlEntitesArg = "";

            szRenvQrySqlEntitesArg = "Select * From Dossiers As Dos01 ";
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + "Left Join DossierTer As Dot01 On (Dot01.dotNoEnregDos = Dos01.dosNoEnreg) ";
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + "Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg) ";

            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + VB.Strings.Space(1) + "Where" + VB.Strings.Space(1);

            // A NULL cabinet flag counts as 0 through IsNull, and it is compared to the SQL
            // integer the library produces for true.
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + "(IsNull(Dos01.dosCabinetEntite, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + VB.Strings.Space(1) + "Or" + VB.Strings.Space(1);
            // A dossier also qualifies when at least one collaborator points to it. The closing
            // parenthesis groups the Or, so the filters appended below apply to both alternatives.
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + "Dos01.dosNoEnreg In (Select colNoEnregDos From Collaborateurs))";

            if (bChargerQualificationArg)
            {
                // With the password flag set, only dossiers whose DossierTer password is empty or
                // missing are kept. Otherwise the query is narrowed to the one dossier code passed
                // in, quoted by szRenvChaineSQL.
                if (strDatasHistoEntColArg.bMotDePasseEntiteNull)
                {
                    szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + " And IsNull(Dot01.dotPasswordDossier, '') = ''";
                }
                else
                {
                    szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg, false);
                }
            }

            // The sort by dossier name sets the order of the root nodes.
            szRenvQrySqlEntitesArg = szRenvQrySqlEntitesArg + " Order By Dos01.dosNomDossier";

            return szRenvQrySqlEntitesArg;
        }

        //ChargerEntitesProduits()
        //PROBLEME - DUPLICATE les cabinets car contiennent des collabos et sont des dossiers
        //31/10/07 - Charger Entites - Distinguer les non affectes
        private void ChargerEntitesForTreeView(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Adds one root node per dossier from the entity query, with no password filter, so
            // protected dossiers are listed too. A single "Non affectés" root is then added if
            // some collaborators match no dossier. Root nodes are reached through the running
            // index lIndiceNodeEnt, which only matches the tree's positions if the tree had no
            // roots when this starts; the caller clears it first.
            String szCodeKeyNodeEnt = null;
            string szQrySqlEntites = null;
            string szCaptionNode = null;
            bool bQryEOF = false;
            ADODB.Recordset objRecordSetAdo = new ADODB.Recordset();
            Tables.TableDossiers strDosArg = new Tables.TableDossiers();
            Tables.TableDossierTer strDotArg = new Tables.TableDossierTer();
            Tables.TableDossierQuatre strDoqArg = new Tables.TableDossierQuatre();
            StruGestionHistoEntCol strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
            
            strGestionHistoEntColArg.Initialize();

            //Par défaut
            strDatasHistoEntColArg.lIndiceNodeEnt = -1;

            //Créer les noeuds des entités
            szQrySqlEntites = szRenvQryEntitesOnTableDossiers(ref strDatasHistoEntColArg, false, null);
            // The same recordset object is reused for the second query below, which is why it is
            // closed in between.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordSetAdo, szQrySqlEntites, strDatasHistoEntColArg.strArg);
            // A RecordCount above 0 guards MoveFirst; after that the loop ends on EOF through
            // bQryEOF, not on the count.
            if (objRecordSetAdo.RecordCount > 0)
            {
                objRecordSetAdo.MoveFirst();
                bQryEOF = false;
                while (bQryEOF == false)
                {
                    if (objRecordSetAdo.EOF == false)
                    {
                        // The three row structs are refilled in place on every row, which is why
                        // the node Tag later receives clones rather than these objects.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordSetAdo, strDosArg);
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(objRecordSetAdo, strDotArg);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(objRecordSetAdo, strDoqArg);

                        // Caption built from the dossier name, business name and code, each null
                        // turned into the library's empty value first.
                        szCaptionNode = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosCodeDossier));
                        szCodeKeyNodeEnt = szRenvCodeNoeudEntite(strDosArg.vszDosCodeDossier);
                        strDatasHistoEntColArg.trvTreeView.Nodes.Add(szCodeKeyNodeEnt, szCaptionNode, (int)IconesImagesListe.Colleagues);
                        // Counting from -1, the first added root gives index 0, so Nodes[index]
                        // returns the node just added.
                        strDatasHistoEntColArg.lIndiceNodeEnt = strDatasHistoEntColArg.lIndiceNodeEnt + 1;
                        TreeNode nodeArg = strDatasHistoEntColArg.trvTreeView.Nodes[strDatasHistoEntColArg.lIndiceNodeEnt];
                        
                        // A new Tag object for each entity; otherwise every entity node would
                        // share one object.
                        strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                        strGestionHistoEntColArg.Initialize();
                        strGestionHistoEntColArg.szKeyNode = szCodeKeyNodeEnt;
                        strGestionHistoEntColArg.bEstEntite = true;
                        strGestionHistoEntColArg.strDos = strDosArg.Clone();
                        strGestionHistoEntColArg.strDot = strDotArg.Clone();
                        strGestionHistoEntColArg.strDoq = strDoqArg.Clone();
                        // An entity whose DossierTer password is empty is marked as loaded, since
                        // the qualification pass fills exactly those dossiers in its own loop.
                        if (ClassesDAO.CopyLibrary.szNullVide(strDotArg.vszDotPasswordDossier) == "")
                        {
                            //20231017--Pas besoin de charger les datas --> accès direct dans la boucle qualif
                            strGestionHistoEntColArg.bDatasLoaded = true;
                        }
                        
                        nodeArg.Tag = strGestionHistoEntColArg;
                        objRecordSetAdo.MoveNext();
                    }
                    else
                    {
                        bQryEOF = true;
                    }
                }
            }
            objRecordSetAdo.Close();

            //On prend les collabos non affectés à une entité
            szQrySqlEntites = "Select * From Collaborateurs ";
            // Collaborators whose dossier number matches no dossier, or is NULL, have no entity
            // node. If any exist, one shared node is made for them.
            szQrySqlEntites = szQrySqlEntites + VB.Strings.Space(1) + "Where" + VB.Strings.Space(1) + "colNoEnregDos Not In (Select dosNoEnreg From Dossiers)";
            szQrySqlEntites = szQrySqlEntites + " Or colNoEnregDos Is Null";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordSetAdo, szQrySqlEntites, strDatasHistoEntColArg.strArg);
            if (objRecordSetAdo.RecordCount > 0)
            {
                //Préparer le gestionnaire de collaborateurs non affectés à une entité
                szCodeKeyNodeEnt = szRenvCodeNoeudEntite(null);
                strDatasHistoEntColArg.trvTreeView.Nodes.Add(szCodeKeyNodeEnt, "Non affectés", (int)IconesImagesListe.Colleagues);
                strDatasHistoEntColArg.lIndiceNodeEnt = strDatasHistoEntColArg.lIndiceNodeEnt + 1;
                TreeNode nodeArg = strDatasHistoEntColArg.trvTreeView.Nodes[strDatasHistoEntColArg.lIndiceNodeEnt];

                // Fresh empty structs, so the unassigned node carries no dossier data left over
                // from the last entity row.
                strDosArg = new Tables.TableDossiers();
                strDotArg = new Tables.TableDossierTer();
                strDoqArg = new Tables.TableDossierQuatre();

                strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                strGestionHistoEntColArg.Initialize();
                strGestionHistoEntColArg.szKeyNode = szCodeKeyNodeEnt;
                strGestionHistoEntColArg.bEstEntite = true;
                // Both this node and the real entities have bEstEntite set; bEstEntiteInconnue is
                // what tells this one apart.
                strGestionHistoEntColArg.bEstEntiteInconnue = true;
                strGestionHistoEntColArg.strDos = strDosArg.Clone();
                strGestionHistoEntColArg.strDot = strDotArg.Clone();
                strGestionHistoEntColArg.strDoq = strDoqArg.Clone();
                
                nodeArg.Tag = strGestionHistoEntColArg;
            }
            objRecordSetAdo.Close();
        }

        //BOUCLE&RECURSIF POUR REMPLIR LES QUALIFICATIONS/PUISSANCES FISCALE DE CHAQUE DOSSIER
        //----------------------------------------------
        private void ChargerQualificationsBoucleOnProduitsQualif(ref StruDatasHistoEntCol strDatasHistoEntColArg,
                                                                 ref Tables.TableDossiers strDosArg, ref Tables.TableDossierQuatre strDoqArg, ref Tables.TableDossierTer strDotArg,
                                                                 ref TreeNode nodeEntiteArg, string szTypeProduitArg)
        {
            // Adds under nodeEntiteArg one child per product of category szTypeProduitArg ("T" for
            // qualifications, "PUISS_FISCALE_VEHIC" for fiscal powers). The product query has no
            // dossier filter, so every entity gets the same product list; the dossier structs only
            // feed the key and the clones stored in each Tag.
            string szQrySqlProduitQualif = null;
            ADODB.Recordset objRecordSetAdo = new ADODB.Recordset();
            Tables.TableProduits strPrd = new Tables.TableProduits();
            Tables.TableProduitTer strPte = new Tables.TableProduitTer();
            Tables.TableProduitAutre strPra = new Tables.TableProduitAutre();
            Tables.TableCategorieFamille strCaf = new Tables.TableCategorieFamille();
            TreeNode tvwNode = null;
            string szCaptionNode = null;
            string szCodeKeyNode = null;
            bool bQryEOF = false;
            StruGestionHistoEntCol strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
            // Partners is the image kept when the type matches neither case of the switch below.
            int intTypeImage = (int)BillingPresentation.IconesImagesListe.Partners;

            szQrySqlProduitQualif = "Select Prd01.*, Caf01.*, Pte01.*, Pra01.* ";
            szQrySqlProduitQualif = szQrySqlProduitQualif + "From Produits As Prd01 ";
            szQrySqlProduitQualif = szQrySqlProduitQualif + "Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd) ";
            szQrySqlProduitQualif = szQrySqlProduitQualif + "Left Join ProduitAutre As Pra01 On (Prd01.prdNoEnreg = Pra01.praNoEnregPrd) ";
            // The inner join on CategorieFamille means products without a category row never
            // appear; ProduitTer and ProduitAutre are optional left joins.
            szQrySqlProduitQualif = szQrySqlProduitQualif + "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
            szQrySqlProduitQualif = szQrySqlProduitQualif + "Where Caf01.cafCodeCategorie = ";
            szQrySqlProduitQualif = szQrySqlProduitQualif + ClassesDAO.Library.szRenvChaineSQL(szTypeProduitArg, false);
            szQrySqlProduitQualif = szQrySqlProduitQualif + "Order By Prd01.prdLibelleProduit";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordSetAdo, szQrySqlProduitQualif, strDatasHistoEntColArg.strArg);
            if (objRecordSetAdo.RecordCount > 0)
            {
                objRecordSetAdo.MoveFirst();
                bQryEOF = false;

                while (bQryEOF == false)
                {
                    if (objRecordSetAdo.EOF == false)
                    {
                        // All four table structs are read from the same joined row, so each Tag
                        // gets a consistent product, extension and category set.
                        ClassesDAO.RensStructTables.RensStruTableProduits(objRecordSetAdo, strPrd);
                        ClassesDAO.RensStructTables.RensStruTableProduitTer(objRecordSetAdo, strPte);
                        ClassesDAO.RensStructTables.RensStruTableProduitAutre(objRecordSetAdo, strPra);
                        ClassesDAO.RensStructTables.RensStruTableCategorieFamille(objRecordSetAdo, strCaf);
                        
                        szCodeKeyNode = szRenvCodeNoeudEntiteQualifPuissFiscaleVehic(strDosArg.vszDosCodeDossier, strPrd.vlPrdNoEnreg);
                        // Nodes[key] searches direct children only and returns null when none
                        // match. A product already present under this parent is skipped, so this
                        // pass can run again on the same tree without duplicates.
                        tvwNode = nodeEntiteArg.Nodes[szCodeKeyNode];
                        if (tvwNode == null)
                        {
                            strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                            strGestionHistoEntColArg.Initialize();
                            strGestionHistoEntColArg.szKeyNode = szCodeKeyNode;
                            // The type sets both the flag stored in the Tag and the node image.
                            // For any other type, no flag is set and the image stays as it was on
                            // the previous row.
                            switch(szTypeProduitArg)
                            {
                                case "T":
                                    strGestionHistoEntColArg.bEstQualification = true;
                                    intTypeImage = (int)BillingPresentation.IconesImagesListe.Partners;
                                    break;

                                case "PUISS_FISCALE_VEHIC":
                                    strGestionHistoEntColArg.bEstPuissFiscaleVehic = true;
                                    intTypeImage = (int)BillingPresentation.IconesImagesListe.CarsView;
                                    break;
                            }
                            
                            strGestionHistoEntColArg.strPrd = strPrd.Clone();
                            strGestionHistoEntColArg.strPte = strPte.Clone();
                            strGestionHistoEntColArg.strPra = strPra.Clone();
                            strGestionHistoEntColArg.strCaf = strCaf.Clone();
                            strGestionHistoEntColArg.strDos = strDosArg.Clone();
                            strGestionHistoEntColArg.strDoq = strDoqArg.Clone();
                            strGestionHistoEntColArg.strDot = strDotArg.Clone();

                            // The node caption is the product label; the key, not the caption,
                            // identifies the node.
                            szCaptionNode = strPrd.vszPrdLibelleProduit;
                            nodeEntiteArg.Nodes.Add(szCodeKeyNode, szCaptionNode, intTypeImage);

                            tvwNode = nodeEntiteArg.Nodes[szCodeKeyNode];
                            tvwNode.Tag = strGestionHistoEntColArg;
                            switch(szTypeProduitArg)
                            {
                                case "T":
                                    // A qualification node gets the qualification context menu
                                    // only if it is not flagged unknown and the product is not
                                    // marked auto-created (viPteProduitCreeAutomatiquement read as
                                    // a boolean). A fiscal-power node always gets its own menu.
                                    if ((strGestionHistoEntColArg.bEstQualifInconnue == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPte.viPteProduitCreeAutomatiquement) == false))
                                    {
                                        tvwNode.ContextMenuStrip = strDatasHistoEntColArg.contextMenuQual;
                                    }
                                    break;

                                case "PUISS_FISCALE_VEHIC":
                                    tvwNode.ContextMenuStrip = strDatasHistoEntColArg.contextMenuPuissFiscaleVehic;
                                    break;
                            }
                        }

                        objRecordSetAdo.MoveNext();
                    }
                    else
                    {
                        bQryEOF = true;
                    }
                }
            }
            objRecordSetAdo.Close();
        }

        /// <summary>
        /// Runs the qualification form of the dossier query. For each dossier whose root node
        /// exists, it puts qualification products directly under the entity and fiscal-power
        /// products under one grouping node, which is created on first need.
        /// </summary>
        private void ChargerQualificationsBoucleOnEntites(ref StruDatasHistoEntCol strDatasHistoEntColArg, string szCodeEntiteArg)
        {
            string szQrySqlEntitesOnTableDossiers = null;
            ADODB.Recordset objRecordSetAdo = new ADODB.Recordset();
            Tables.TableDossiers strDos = new Tables.TableDossiers();
            Tables.TableDossierQuatre strDoq = new Tables.TableDossierQuatre();
            Tables.TableDossierTer strDot = new Tables.TableDossierTer();
            TreeNode tvwNodeEnt, tvwNodePrd;
            string szCodeKeyNodePuissFiscaleVehic = null;
            bool bQryEOF = false;
            StruGestionHistoEntCol strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);

            // Passing true applies either the empty-password filter or the single-code filter,
            // depending on bMotDePasseEntiteNull.
            szQrySqlEntitesOnTableDossiers = szRenvQryEntitesOnTableDossiers(ref strDatasHistoEntColArg, true, szCodeEntiteArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordSetAdo, szQrySqlEntitesOnTableDossiers, strDatasHistoEntColArg.strArg);

            if (objRecordSetAdo.RecordCount > 0)
            {
                objRecordSetAdo.MoveFirst();
                bQryEOF = false;

                while (bQryEOF == false)
                {
                    if (objRecordSetAdo.EOF == false)
                    {
                        ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordSetAdo, strDos);
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(objRecordSetAdo, strDot);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(objRecordSetAdo, strDoq);

                        // A dossier with no root node is skipped without error; its products are
                        // not added anywhere.
                        tvwNodeEnt = strDatasHistoEntColArg.trvTreeView.Nodes[szRenvCodeNoeudEntite(strDos.vszDosCodeDossier)];
                        if (tvwNodeEnt != null)
                        {
                            ChargerQualificationsBoucleOnProduitsQualif(ref strDatasHistoEntColArg,
                                                                        ref strDos, ref strDoq, ref strDot,
                                                                        ref tvwNodeEnt, "T");
                            // 17/10/2023
                            //***PUISS FISCALE***
                            szCodeKeyNodePuissFiscaleVehic = szRenvCodeNoeudEntiteAllPuissFiscaleVehic(strDos.vszDosCodeDossier);
                            tvwNodePrd = tvwNodeEnt.Nodes[szCodeKeyNodePuissFiscaleVehic];
                            // The grouping node is created only if absent, so a repeated pass
                            // reuses it. Its Tag sets both bEstPuissFiscaleVehic and
                            // bEstNoeudAllPuissFiscaleVehic, while a single fiscal-power product
                            // node only has the first flag.
                            if (tvwNodePrd == null)
                            {
                                //Préparation du noeud master regroupant les puissances fiscales
                                strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                                strGestionHistoEntColArg.Initialize();
                                strGestionHistoEntColArg.bEstPuissFiscaleVehic = true;
                                strGestionHistoEntColArg.bEstNoeudAllPuissFiscaleVehic = true;
                                tvwNodeEnt.Nodes.Add(szCodeKeyNodePuissFiscaleVehic, "Puissances fiscales véhicule", (int)BillingPresentation.IconesImagesListe.AllCarsView);
                                tvwNodePrd = tvwNodeEnt.Nodes[szCodeKeyNodePuissFiscaleVehic];
                                tvwNodePrd.Tag = strGestionHistoEntColArg;
                            }
                            // The grouping node is passed as the parent, so each fiscal-power key
                            // is unique among the grouping node's children rather than the
                            // entity's.
                            ChargerQualificationsBoucleOnProduitsQualif(ref strDatasHistoEntColArg, 
                                                                        ref strDos, ref strDoq, ref strDot, 
                                                                        ref tvwNodePrd, "PUISS_FISCALE_VEHIC");
                        }
                        objRecordSetAdo.MoveNext();
                    }
                    else
                    {
                        bQryEOF = true;
                    }
                }
            }
            objRecordSetAdo.Close();
        }

        //---------------------------------------
        //ChargerEntitesAndCollabos()
        //EN BOUCLE - SUR LES TABLES DOSSIERS, COLLABO, DOSSIERQUATRE, QUALIFICATIONS...ETC
        //---------------------------------------
        /// <summary>
        /// Anciennement: ChargerEntitesCollabos
        /// </summary>
        /// <param name="strDatasHistoEntColArg"></param>
        /// <param name="bAvecQualificationArg"></param>
        /// <param name="szCodeEntiteArg"></param>
        public void ChargerEntitesAndCollabos(
            ref StruDatasHistoEntCol strDatasHistoEntColArg, 
            bool bAvecQualificationArg, 
            string szCodeEntiteArg)
        {
            // Public entry point. It first makes sure qualification and fiscal-power nodes exist,
            // then reads collaborators joined with their dossier, dossier extensions, product and
            // category, and hangs each one under a qualification node of its entity.
            // bAvecQualificationArg selects collaborators with a product (true) or without one
            // (false). A non-empty szCodeEntiteArg limits collaborators to that dossier code.
            string szCodeCollabos, szTextCollabos;
            int intIndiceImgCollabo;
            bool bQryEOF;
            bool bClabo = false;
            String szCodeKeyQualifLocal;
            ADODB.Recordset objRecordSetAdo = new ADODB.Recordset();
            Tables.TableDossiers strDosArg = new Tables.TableDossiers();
            Tables.TableDossierQuatre strDoqArg = new Tables.TableDossierQuatre();
            Tables.TableDossierTer strDotArg = new Tables.TableDossierTer();
            Tables.TableDossiers strDosArgOld = new Tables.TableDossiers();
            Tables.TableCollaborateurs strCol = new Tables.TableCollaborateurs();
            Tables.TableProduits strPrd = new Tables.TableProduits();
            Tables.TableProduitTer strPte = new Tables.TableProduitTer();
            Tables.TableProduitAutre strPra = new Tables.TableProduitAutre();
            Tables.TableCategorieFamille strCaf = new Tables.TableCategorieFamille();
            Tables.TableProduits strPrdOld = new Tables.TableProduits();
            Tables.TableCategorieFamille strCafOld = new Tables.TableCategorieFamille();
            TreeNode treeNodeEntitesArg;
            string szQrySqlCollaborateurs, szOrderBy;
            StruGestionHistoEntCol strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
            strGestionHistoEntColArg.Initialize();
            TreeNode nodeEntitesArg = null;

            //6.1- Charger les qualifications en avance (car on peut avoir des qualifs sans collabo)
            ChargerQualificationsBoucleOnEntites(ref strDatasHistoEntColArg, szCodeEntiteArg);

            //6.2- Puis charger les collabos
            szQrySqlCollaborateurs = "Select Col01.*, Dos01.*, Doq01.*, Prd01.*, Dot01.*, Caf01.*, Pte01.*, Pra01.* ";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " From Collaborateurs As Col01 ";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join DossierTer As Dot01 On (Dot01.dotNoEnregDos = Dos01.dosNoEnreg)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dos01.dosNoEnreg)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Col01.colNoEnregPrd)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join ProduitAutre As Pra01 On (Prd01.prdNoEnreg = Pra01.praNoEnregPrd)";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf)";
            // IsNull maps a collaborator with no product to 0, so "<> 0" keeps qualified
            // collaborators and "= 0" keeps unqualified ones.
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + VB.Strings.Space(1) + "Where" + VB.Strings.Space(1) + "IsNull(Prd01.prdNoEnreg, 0) ";
            if (bAvecQualificationArg == true)
            {
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + "<>";
            }
            else
            {
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + "=";
            }
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + VB.Strings.Space(1) + "0";

            //Ajout 19.8.07 - serait inutile de charger des collabos qui n'ont pas droit d'accéder aux dossiers
            if (strDatasHistoEntColArg.bMotDePasseEntiteNull)
            {
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + VB.Strings.Space(1) + "And" + VB.Strings.Space(1);
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + "IsNull(Dot01.dotPasswordDossier, '') = ''";
            }
            // The code filter compares through IsNull, so when a code is given, collaborators
            // without a dossier are left out.
            if (ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg) != "")
            {
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + VB.Strings.Space(1) + "And" + VB.Strings.Space(1);
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + "IsNull(Dos01.dosCodeDossier, '') = ";
                szQrySqlCollaborateurs = szQrySqlCollaborateurs + ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg, false);
            }

            //1-Trier par Libellé de produit, Nom du collabo, code du collabo
            szOrderBy = " Order By Prd01.prdLibelleProduit, Col01.colNomCollabo, Col01.colCodeCollabo";
            szQrySqlCollaborateurs = szQrySqlCollaborateurs + szOrderBy;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRecordSetAdo, szQrySqlCollaborateurs, strDatasHistoEntColArg.strArg);

            if (objRecordSetAdo.RecordCount > 0)
            {
                objRecordSetAdo.MoveFirst();
                bQryEOF = false;
                bClabo = false;

                while (bQryEOF == false)
                {
                    if (objRecordSetAdo.EOF == false)
                    {
                        // Eight structs are refilled from each joined row; dossier and product
                        // fields stay empty when the collaborator's left joins find nothing.
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(objRecordSetAdo, strCol);
                        ClassesDAO.RensStructTables.RensStruTableProduits(objRecordSetAdo, strPrd);
                        ClassesDAO.RensStructTables.RensStruTableProduitTer(objRecordSetAdo, strPte);
                        ClassesDAO.RensStructTables.RensStruTableProduitAutre(objRecordSetAdo, strPra);
                        ClassesDAO.RensStructTables.RensStruTableCategorieFamille(objRecordSetAdo, strCaf);
                        ClassesDAO.RensStructTables.RensStruTableDossiers(objRecordSetAdo, strDosArg);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(objRecordSetAdo, strDoqArg);
                        ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(objRecordSetAdo, strDotArg);

                        //2-Pour la sélection de l'entité  en contextuel menu
                        if ((bClabo == false) || ClassesDAO.CopyLibrary.lNullZero(strDosArgOld.vlDosNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strDosArg.vlDosNoEnreg) || ClassesDAO.CopyLibrary.lNullZero(strPrdOld.vlPrdNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strPrd.vlPrdNoEnreg))
                        {
                            szCodeKeyQualifLocal = szRenvCodeNoeudEntiteQualifPuissFiscaleVehic(strDosArg.vszDosCodeDossier, strPrd.vlPrdNoEnreg);
                            // The entity is looked up among root nodes, then the qualification
                            // among that entity's direct children only. Fiscal-power products sit
                            // under the grouping node, so they are not found at this level.
                            treeNodeEntitesArg = strDatasHistoEntColArg.trvTreeView.Nodes[szRenvCodeNoeudEntite(strDosArg.vszDosCodeDossier)];
                            nodeEntitesArg = treeNodeEntitesArg.Nodes[szCodeKeyQualifLocal];
                            // When no node exists, one is created here as a qualification. A
                            // product number of 0 after lNullZero gives the "Qualification
                            // inconnue" caption and the bEstQualifInconnue flag.
                            if (!(nodeEntitesArg != null))
                            {
                                strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                                strGestionHistoEntColArg.Initialize();
                                strGestionHistoEntColArg.szKeyNode = szCodeKeyQualifLocal;
                                strGestionHistoEntColArg.bEstQualification = true;
                                strGestionHistoEntColArg.strPrd = strPrd.Clone();
                                strGestionHistoEntColArg.strPte = strPte.Clone();
                                strGestionHistoEntColArg.strPra = strPra.Clone();
                                strGestionHistoEntColArg.strCaf = strCaf.Clone();
                                strGestionHistoEntColArg.strDos = strDosArg.Clone();
                                strGestionHistoEntColArg.strDoq = strDoqArg.Clone();
                                strGestionHistoEntColArg.strDot = strDotArg.Clone();
                                if (ClassesDAO.CopyLibrary.lNullZero(strPrd.vlPrdNoEnreg) == 0)
                                {
                                    strGestionHistoEntColArg.bEstQualifInconnue = true;
                                    szTextCollabos = "Qualification inconnue";
                                }
                                else
                                {
                                    szTextCollabos = strPrd.vszPrdLibelleProduit;
                                }
                                // The node is added with the Partners image whatever the product
                                // category, then read back by key so its Tag and menu can be set.
                                treeNodeEntitesArg.Nodes.Add(szCodeKeyQualifLocal, szTextCollabos, (int)IconesImagesListe.Partners);
                                nodeEntitesArg = treeNodeEntitesArg.Nodes[szCodeKeyQualifLocal];
                                nodeEntitesArg.Tag = strGestionHistoEntColArg;

                                //Si la Qualif est une Qualif Inconnue, on ne met pas de dialog pour créer une qualification quand on click-droit
                                //(Situation pour les collaborateurs qui ne sont pas qualifiés) --> sinon, erreur-bug car ne sait pas où créer, en cliquant sur créer option
                                if (strGestionHistoEntColArg.bEstQualifInconnue == false)
                                {
                                    // Unknown qualifications get no context menu, because creating
                                    // a qualification from them has no target; auto-created
                                    // products get none either.
                                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPte.viPteProduitCreeAutomatiquement) == false)
                                    {
                                        nodeEntitesArg.ContextMenuStrip = strDatasHistoEntColArg.contextMenuQual;
                                    }
                                }
                            }
                            // Remembers the current dossier and product for the comparison on the
                            // next row.
                            strPrdOld = strPrd.Clone();
                            strCafOld = strCaf.Clone();
                            strDosArgOld = strDosArg.Clone();
                            bClabo = true;
                        }

                        //3-LE NOM DU COLLARBO, ET ON CREE AUSSI SA CARTE
                        szTextCollabos = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strCol.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(strCol.vszColCodeCollabo));
                        // Key is "collabos-" plus the record number, so record 12 gives
                        // "collabos-12". The same key then finds the node just added to set its
                        // Tag.
                        szCodeCollabos = "collabos-" + Convert.ToString(strCol.vlColNoEnreg);
                        // Blocked collaborators, read from viColEstBloque as a boolean, get the
                        // CompanyBlocked image.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strCol.viColEstBloque) == true)
                        {
                            intIndiceImgCollabo = (int)IconesImagesListe.CompanyBlocked;
                        }
                        else
                        {
                            intIndiceImgCollabo = (int)IconesImagesListe.Company;
                        }
                        nodeEntitesArg.Nodes.Add(szCodeCollabos, szTextCollabos, intIndiceImgCollabo);

                        strGestionHistoEntColArg = new StruGestionHistoEntCol(vfConstantsObj, ClassesDAO);
                        strGestionHistoEntColArg.Initialize();
                        strGestionHistoEntColArg.szKeyNode = szCodeCollabos;
                        // Only the collaborator row is cloned into this Tag; the entity and
                        // qualification are reached through the parent nodes.
                        strGestionHistoEntColArg.strCol = strCol.Clone();
                        strGestionHistoEntColArg.bEstCollabo = true;
                        nodeEntitesArg.Nodes[szCodeCollabos].Tag = strGestionHistoEntColArg;
                        objRecordSetAdo.MoveNext();
                    }
                    else
                    {
                        bQryEOF = true;
                    }
                }
            }
            objRecordSetAdo.Close();
        }
        
        //------------------------------------------------------
        //BOUTON "VALIDER" ON VA RECUPERER LES COMPTABLES
        //dans la base de donnée, et les passer dans le treeview
        //et ainsi donner les arborescences
        //------------------------------------------------------
        public void LancerChargerTreeViewForGestionDatasHistoColEnt(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            //1-Connexion aux bases Sql Server
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //2-Supprimer tous les arborescences précédents
            TreeView01 objTreeView01 = new TreeView01(vfConstantsObj, ClassesDAO);
            // Clearing must come before the entity pass, because ChargerEntitesForTreeView finds
            // each root by its index counted from 0.
            objTreeView01.SupprimerAllNodesOnTreeView(ref strDatasHistoEntColArg.trvTreeView);

            //3-Préparer un background gestionnaire d'images
            strDatasHistoEntColArg.trvTreeView.ImageList = DataGridView01.ChargerListeImagesForTreeView();
            //Valeur de l'image par défaut
            strDatasHistoEntColArg.trvTreeView.ImageIndex = (int)BillingPresentation.IconesImagesListe.Partners;

            //4-Remplir les entités
            //4.1- ON LES MET TOUTES DANS LE TREEVIEW
            //AVEC LEUR NO_ENREG DE BASE DONNEES EN TANT QUE TAG
            strDatasHistoEntColArg.bMotDePasseEntiteNull = true;
            // The password flag is set to true just above, so the qualification and collaborator
            // passes keep only dossiers without a password, while this entity pass lists them all.
            ChargerEntitesForTreeView(ref strDatasHistoEntColArg);

            //5-Remplir collabos & qualifs & puissances fiscales
            ChargerEntitesAndCollabos(ref strDatasHistoEntColArg, true, null); // Qualifs/Puissances
            // The second call runs the qualification pass again (existing nodes are skipped) and
            // adds collaborators without a product under "Qualification inconnue" nodes.
            ChargerEntitesAndCollabos(ref strDatasHistoEntColArg, false, null); // Collabos

            //6-Fermer les bases
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

        }

        //OPTION DATAGRIDVIEW - F9 - COPIE LES DONNEES QUE DANS LA LIGNE D'AVANT POUR LE TABLEAU HISTO QUALIF
        public void CopierDatasAfterAddLineOnTableauDataGridViewHistoQual(ref CustomDataGridView dtgArg)
        {
            int intIndexRow;

            // Needs at least two rows; the last row takes the values of the row before it. With 3
            // rows, row 2 gets columns 3 and 4 from row 1, and columns 0 to 2 are left as they
            // are.
            if (dtgArg.Rows.Count > 1)
            {
                intIndexRow = dtgArg.Rows.Count - 1;
                //Recup ancien
                dtgArg[3, intIndexRow].Value = dtgArg[3, (intIndexRow - 1)].Value;
                //Copy des autres champs
                dtgArg[4, intIndexRow].Value = dtgArg[4, (intIndexRow - 1)].Value;
            }
        }

        //OPTION DATAGRIDVIEW - F9 - COPIE LES DONNEES QUE DANS LA LIGNE D'AVANT POUR LE TABLEAU HISTO PUISSANCES FISCALES
        public void CopierDatasAfterAddLineOnTableauDataGridViewHistoPuissFiscaleVehic(ref CustomDataGridView dtgArg)
        {
            int intIndexRow;

            // Same rule as the qualification grid, but only column 3 is copied.
            if (dtgArg.Rows.Count > 1)
            {
                intIndexRow = dtgArg.Rows.Count - 1;
                //Recup ancien
                dtgArg[3, intIndexRow].Value = dtgArg[3, (intIndexRow - 1)].Value;
            }
        }

        //OPTION DATAGRIDVIEW - F9 - COPIE LES DONNEES QUE DANS LA LIGNE D'AVANT POUR LE TABLEAU HISTO ENTITES
        public void CopierDatasAfterAddLineOnTableauDataGridViewHistoEnt(ref CustomDataGridView dtgArg)
        {
            int intIndexRow;

            // Columns 3 to 9 are copied; with 4 rows, row 3 takes them from row 2. A grid with a
            // single row is left unchanged.
            if (dtgArg.Rows.Count > 1)
            {
                intIndexRow = dtgArg.Rows.Count - 1;
                dtgArg[3, intIndexRow].Value = dtgArg[3, (intIndexRow - 1)].Value;
                dtgArg[4, intIndexRow].Value = dtgArg[4, (intIndexRow - 1)].Value;
                dtgArg[5, intIndexRow].Value = dtgArg[5, (intIndexRow - 1)].Value;
                dtgArg[6, intIndexRow].Value = dtgArg[6, (intIndexRow - 1)].Value;
                dtgArg[7, intIndexRow].Value = dtgArg[7, (intIndexRow - 1)].Value;
                dtgArg[8, intIndexRow].Value = dtgArg[8, (intIndexRow - 1)].Value;
                dtgArg[9, intIndexRow].Value = dtgArg[9, (intIndexRow - 1)].Value;
            }
        }

        //OPTION DATAGRIDVIEW - F9 - COPIE LES DONNEES QUE DANS LA LIGNE D'AVANT POUR LE TABLEAU HISTO COLLABOS
        public void CopierDatasAfterAddLineOnTableauDataGridViewHistoCol(ref CustomDataGridView dtgArg)
        {
            int intIndexRow;

            // Columns 3 to 10 are copied one by one from the previous row; columns 0 to 2 keep
            // their own values, and a single-row grid is left unchanged.
            if (dtgArg.Rows.Count > 1)
            {
                intIndexRow = dtgArg.Rows.Count - 1;
                dtgArg[3, intIndexRow].Value = dtgArg[3, (intIndexRow - 1)].Value; //vICodeCol
                dtgArg[4, intIndexRow].Value = dtgArg[4, (intIndexRow - 1)].Value; //vszCodeApporteur
                dtgArg[5, intIndexRow].Value = dtgArg[5, (intIndexRow - 1)].Value; //vICodeQualif
                dtgArg[6, intIndexRow].Value = dtgArg[6, (intIndexRow - 1)].Value; //vICodeEntite
                dtgArg[7, intIndexRow].Value = dtgArg[7, (intIndexRow - 1)].Value; //vICodeQualifAuto
                dtgArg[8, intIndexRow].Value = dtgArg[8, (intIndexRow - 1)].Value; //vIEstBloque
                dtgArg[9, intIndexRow].Value = dtgArg[9, (intIndexRow - 1)].Value; //vIEstStagiaire
                dtgArg[10, intIndexRow].Value = dtgArg[10, (intIndexRow - 1)].Value; //vIEstCreeAutoNoLicence
            }
        }
    }
}
