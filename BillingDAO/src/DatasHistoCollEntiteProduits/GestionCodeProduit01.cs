/*
 * Builds and maintains a WinForms product tree and writes edits to it back to SQL Server through
 * ADODB. LancerChargerTreeViewForGestionCodeProduit clears the tree, opens the database and adds
 * one root node per selected category. For TP and FD it hands off to
 * ChargerProduitsWithCodeCategorie, which first adds the family nodes and then hangs each product
 * under the family node found by its "fam-" key; the pack-like categories go through
 * ChargerProduitsPackNamWithCodeCategorie and its loop, which attach products directly to the
 * root. Every node added here carries a StruGestionProduit in Tag, and the StruGestProdLoadForm
 * passed by ref carries the current category (strCaf) and root-node indices between calls, so
 * strCaf must be set before each loader runs. The other methods open the database and run updates
 * for family name, auxiliary-account flag and colours, mirroring each change into the tree or
 * struct, plus helpers that number new DataGridView rows and build a dossier or entity caption.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;


namespace BillingDAO.DatasHistoCollEntiteProduits
{
	/// <summary>
	/// Keeps no tree state of its own beyond its helpers; per-load state lives in the
	/// StruGestProdLoadForm that callers pass by ref.
	/// </summary>
	public class GestionCodeProduit01
	{

		#region "PROPRIETES PRIVEES"
		private ArgumentsDAO ArgumentsDAO {get; set; }
		private ClassesDAO ClassesDAO {get; set; }
        /// <summary>
        /// Used to clear the reused category record before adding the dossier-style root nodes that
        /// have no category row.
        /// </summary>
        private RazStructTables RazStructTables {get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 {get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 {get; set; }
        /// <summary>
        /// Supplies the ImageList given to the tree, so every image index used in this class refers
        /// into that list.
        /// </summary>
        private DataGridView01 DataGridView01 { get;  set; }
        #endregion

        /// <summary>
        /// Each helper is built with the same ArgumentsDAO and ClassesDAO pair, so they share
        /// settings and libraries with this instance.
        /// </summary>
        public GestionCodeProduit01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}
		
		/// <summary>
		/// Builds the key of a family node under its category root. For example, record 12 in
		/// category TP gives "fam-12-TP". ChargerProduitsWithCodeCategorie rebuilds the same key to
		/// find the parent of each product, so both sides must produce it the same way.
		/// </summary>
		private string szRenvKeyNodeFamilleForGestionProduit(int lNoEnregFamArg, string szCodeCategorieArg)
		{
			return "fam-" + Convert.ToString(lNoEnregFamArg) + "-" + szCodeCategorieArg;
		}

		#region "CHARGEMENT DU TREEVIEW GESTION DES CODES PRODUITS"
		/// <summary>
		/// Adds one family node under nodeParentArg and tags it with a fresh StruGestionProduit
		/// flagged as a family. With bFamilleNonClasseArg true the node is the catch-all "Non
		/// classé" entry: it gets no context menu, and its key comes from the record number of
		/// whatever family record is passed. The category code is read from
		/// strGestProdLoadFormArg.strCaf, so that field must already hold the category being
		/// loaded.
		/// </summary>
		public void AddNodeFamilleGestionProduit(ref StruGestProdLoadForm strGestProdLoadFormArg, ref TableFamille strFamArg, TreeNode nodeParentArg, bool bFamilleNonClasseArg)
		{
			StruGestionProduit strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			TreeNode nodeNew;
			string szKeyNode;
			string szNameNodeSelect;
			int lIndiceSelectedImageIndex;
			
			// Image index 4 is used for category TP and 6 for any other code; products in
			// ChargerProduitsWithCodeCategorie use the same pair.
			if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "TP") {
				lIndiceSelectedImageIndex = 4;
			} else {
				lIndiceSelectedImageIndex = 6;
			}
			
			if (bFamilleNonClasseArg) {
				szNameNodeSelect = "Non classé";
			} else {
				szNameNodeSelect = strFamArg.vszFamCodeFamille;
			}
			
			// lNullZero is applied to the record number here and again in the product loop, so a
			// key built here matches the key computed for that family's products.
			szKeyNode = this.szRenvKeyNodeFamilleForGestionProduit(this.ClassesDAO.CopyLibrary.lNullZero(strFamArg.vlFamNoEnreg), strGestProdLoadFormArg.strCaf.vszCafCodeCategorie);
			// The node is fetched again by key right after the Add; the TreeNodeCollection key
			// indexer returns the first child whose key matches, ignoring case.
			nodeParentArg.Nodes.Add(szKeyNode, szNameNodeSelect, lIndiceSelectedImageIndex); //Key, Text, ImageIndex
			nodeNew = nodeParentArg.Nodes[szKeyNode];
			
			strGestionProduit.Initialize();
			strGestionProduit.szKeyNode = szKeyNode;
			strGestionProduit.szNameNodeSelect = szNameNodeSelect;
			// For a family node, the family name stored in the Tag is the parent's text, which is
			// the category root's label.
			strGestionProduit.szNameFamilleOfNodeSelect = nodeParentArg.Text;
			// strFamArg is the same object the caller refills for every recordset row, which is
			// why the Tag receives Clone() results rather than the references themselves.
			strGestionProduit.strCaf = strGestProdLoadFormArg.strCaf.Clone();
			strGestionProduit.strFam = strFamArg.Clone();
			strGestionProduit.bEstFamille = true;
			strGestionProduit.bEstFamilleNonClasse = bFamilleNonClasseArg;
			nodeNew.Tag = strGestionProduit;
			// Context menus go only on real families, and only when the user does not have
			// read-only rights; TP and FD each have their own family-level menu.
			if (!bFamilleNonClasseArg && !strGestProdLoadFormArg.bDroitsLectureSeule) {
				if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "TP") {
					nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuTPNivFam;
				} else {
					nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuFDNivFam;
				}
			}
            // A stored colour that lNullZero turns into 0 leaves the node's default fore colour in
            // place.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strFamArg.vlFamCouleurProduit) != 0) {
                nodeNew.ForeColor = this.ClassesDAO.Library.colorConvertIntegerToColor(strFamArg.vlFamCouleurProduit);
            }
		}

		/// <summary>
		/// Adds every family of the category in strCaf under that category's root, ordered by
		/// family code, and then appends the "Non classé" node last. The root is found through
		/// lIndiceNodeTP or lIndiceNodeFD, so the caller must set that index before calling.
		/// </summary>
		private void ChargerFamillesWithCodeCategorie(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
			string szSqlSelect;
			bool bEOF;
			Recordset rstFamille;
			TableFamille tblFamille;
			StruGestionProduit strGestionProduit;
			TreeNode nodeParentCategorie;
			
			rstFamille = new Recordset();
			tblFamille = new TableFamille();
			strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			strGestionProduit.Initialize();
			
			szSqlSelect = "Select Fam01.* From Famille As Fam01 ";
			szSqlSelect += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Fam01.famNoEnregCaf)";
			// The category code goes through szRenvChaineSQL before it is concatenated into the
			// statement. The inner join keeps only families whose category row carries that code.
			szSqlSelect += Strings.Space(1) + "Where" + Strings.Space(1) + "Caf01.cafCodeCategorie = " + this.ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strCaf.vszCafCodeCategorie, false);
			szSqlSelect += " Order By Fam01.famCodeFamille";
			
			if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "TP") {
				nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeTP];
			} else {
				nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeFD];
			}
			
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstFamille, szSqlSelect, strGestProdLoadFormArg.strArg);
			// Rows are read only when RecordCount is positive; the EOF test inside the loop then
			// ends it after the last MoveNext.
			if (rstFamille.RecordCount > 0) {
				rstFamille.MoveFirst();
				bEOF = false;
				while (!bEOF)
				{
					if (!(rstFamille.EOF)) {
						// tblFamille is refilled in place for each row and then passed by ref to
						// AddNodeFamilleGestionProduit.
						this.ClassesDAO.RensStructTables.RensStruTableFamille(rstFamille, tblFamille);
						this.AddNodeFamilleGestionProduit(ref strGestProdLoadFormArg, ref tblFamille, nodeParentCategorie, false);
						rstFamille.MoveNext();
					} else {
						bEOF = true;
					}
				}
			}
			rstFamille.Close();
			
			//Les produits non classés.
			tblFamille = new TableFamille();
			// A new empty TableFamille feeds the catch-all node, so its key comes from an empty
			// record rather than from the last family read.
			this.AddNodeFamilleGestionProduit(ref strGestProdLoadFormArg, ref tblFamille, nodeParentCategorie, true);
		}

		/// <summary>
		/// Loads the TP or FD branch. It adds the family nodes first, then every non-archived
		/// product of the category, each under the family node whose key matches the product's
		/// family. Rows are ordered by family code and then by label, so the products of one family
		/// arrive one after another, and the parent lookup reruns only when the family record
		/// number changes.
		/// </summary>
		private void ChargerProduitsWithCodeCategorie(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
			string szSqlSelect, szKeyNode, szNameNodeSelect;
			int lIndiceSelectedImageIndex, lIndiceImageIndexProduit;
			bool bEOF, bEOFTableFamille;
			Recordset rstProd;
			TableProduits tblPrd;
			TableProduitTer tblPte;
			TableProduitAutre tblPra;
			TableFamille tblFam, tblFamAvantFamRead;
			StruGestionProduit strGestionProduit;
			TreeNode nodeParentCategorie, nodeParentFamille;
			
			rstProd = new Recordset();
			tblPrd = new TableProduits();
			tblPte = new TableProduitTer();
			tblPra = new TableProduitAutre();
			tblFam = new TableFamille();
			tblFamAvantFamRead = new TableFamille();
			strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			strGestionProduit.Initialize();
			nodeParentFamille = null;
			
			//Chargement des familles
			this.ChargerFamillesWithCodeCategorie(ref strGestProdLoadFormArg);
			
			szSqlSelect = "Select Prd01.*, Fam01.*, Pte01.*, Pra01.* ";
			szSqlSelect += " From Produits As Prd01 ";
			szSqlSelect += " Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd)";
			szSqlSelect += " Left Join ProduitAutre As Pra01 On (Prd01.prdNoEnreg = Pra01.praNoEnregPrd)";
			// The category is inner-joined, so only products tied to a category row are returned.
			// Family, ProduitTer and ProduitAutre are left-joined, so a product that lacks them
			// still yields a row, with empty columns for those tables.
			szSqlSelect += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf)";
			szSqlSelect += " Left Join Famille As Fam01 On (Fam01.famNoEnreg = Prd01.prdNoEnregFam)";
			szSqlSelect += Strings.Space(1) + "Where" + Strings.Space(1) + "Caf01.cafCodeCategorie = " + this.ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strCaf.vszCafCodeCategorie, false);
			
			//Ne pas charger les produits qui ont prdArchiveInvisible = true
			szSqlSelect += " And IsNull(prdArchiveInvisible, 0) = ";
			// Keeps only the rows whose prdArchiveInvisible, with null counted as 0, equals the
			// integer produced for false.
			szSqlSelect += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
			
			if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "TP") {
				nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeTP];
				lIndiceSelectedImageIndex = 4;
			} else {
				nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeFD];
				lIndiceSelectedImageIndex = 6;
			}
			
			// The ordering by family code is what lets the loop detect a family change by
			// comparing consecutive rows.
			szSqlSelect = szSqlSelect + " Order By Fam01.famCodeFamille, Prd01.prdLibelleProduit";
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstProd, szSqlSelect, strGestProdLoadFormArg.strArg);
			if (rstProd.RecordCount > 0) {
				rstProd.MoveFirst();
				bEOF = false;
				bEOFTableFamille = false;
				while (!bEOF)
				{
					if (!(rstProd.EOF)) {
						this.ClassesDAO.RensStructTables.RensStruTableProduits(rstProd, tblPrd);
						this.ClassesDAO.RensStructTables.RensStruTableProduitTer(rstProd, tblPte);
						this.ClassesDAO.RensStructTables.RensStruTableProduitAutre(rstProd, tblPra);
						this.ClassesDAO.RensStructTables.RensStruTableFamille(rstProd, tblFam);
						// bEOFTableFamille is false only for the first row, which forces the first
						// parent lookup. After that the lookup runs only when the family number
						// differs from the one kept in tblFamAvantFamRead. For example, rows with
						// family numbers 5, 5, 9 look up "fam-5-TP" once and "fam-9-TP" once.
						if (!bEOFTableFamille || (this.ClassesDAO.CopyLibrary.lNullZero(tblFamAvantFamRead.vlFamNoEnreg) != this.ClassesDAO.CopyLibrary.lNullZero(tblFam.vlFamNoEnreg))) {
							szKeyNode = this.szRenvKeyNodeFamilleForGestionProduit(this.ClassesDAO.CopyLibrary.lNullZero(tblFam.vlFamNoEnreg), strGestProdLoadFormArg.strCaf.vszCafCodeCategorie);
							// Searches the category root's children by the same key
							// AddNodeFamilleGestionProduit used; products whose family columns
							// come back empty resolve through the same lNullZero conversion.
							nodeParentFamille = nodeParentCategorie.Nodes[szKeyNode];
							// The previous family is remembered apart from tblFam because tblFam
							// is refilled on the next row.
							tblFamAvantFamRead = tblFam.Clone();
							bEOFTableFamille = true;
						}
						
						szKeyNode = this.szRenvCodeNoeudForOneProduit(ref tblPrd);
						
						// Locked products (viPrdVerrou true) get image index 4 whatever their
						// category; the others take the category's image.
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPrd.viPrdVerrou)) {
							lIndiceImageIndexProduit = 4;
						} else {
							lIndiceImageIndexProduit = lIndiceSelectedImageIndex;
						}
						szNameNodeSelect = tblPrd.vszPrdLibelleProduit;
						// Only TP products with the mission-letter flag set get the " (LM)"
						// suffix, and it becomes part of both the node text and szNameNodeSelect.
						if (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie == "TP") {
							if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPrd.viPrdLettreDeMission)) {
								// Le flag prdLettreDeMission est à 1.
								szNameNodeSelect += " (LM)";
							}
						}
						nodeParentFamille.Nodes.Add(szKeyNode, szNameNodeSelect, lIndiceImageIndexProduit); //Key, Text, ImageIndex
						// Each product node gets its own StruGestionProduit object, so Tags are
						// never shared between nodes.
						strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
						strGestionProduit.Initialize();
						strGestionProduit.szKeyNode = szKeyNode;
						strGestionProduit.szNameNodeSelect = szNameNodeSelect;
						// The family name stored for a product is its parent node's text, which is
						// "Non classé" for products under the catch-all node.
						strGestionProduit.szNameFamilleOfNodeSelect = nodeParentFamille.Text;
						strGestionProduit.strCaf = strGestProdLoadFormArg.strCaf.Clone();
						strGestionProduit.strFam = tblFam.Clone();
						strGestionProduit.strPrd = tblPrd.Clone();
						strGestionProduit.strPte = tblPte.Clone();
						strGestionProduit.strPra = tblPra.Clone();
						strGestionProduit.bEstProduit = true;
						TreeNode nodeNew = nodeParentFamille.Nodes[szKeyNode];
						nodeNew.Tag = strGestionProduit;
						
						if (this.ClassesDAO.CopyLibrary.lNullZero(tblPrd.vlPrdCouleurProduit) != 0) {
							nodeNew.ForeColor = this.ClassesDAO.Library.colorConvertIntegerToColor(tblPrd.vlPrdCouleurProduit);
						}
						
						rstProd.MoveNext();
					} else {
						bEOF = true;
					}
				}
			}
			rstProd.Close();
		}

		/// <summary>
		/// Root-node keys for the pack-like categories are "caf-" followed by the category code.
		/// ChargerProduitsPackNamWithCodeCategorie adds each root with one of these keys, and its
		/// loop finds the root again through the same helper.
		/// </summary>
		private string szRenvCodeNoeudEcritureNam()
		{
			return "caf-ECRITURENAM";
		}

		private string szRenvCodeNoeudFactureNam()
		{
			return "caf-FACTURENAM";
		}

		private string szRenvCodeNoeudCoeffQualitatNam()
		{
			return "caf-COEFFQUALITATNAM";
		}

		private string szRenvCodeNoeudQualitatifNam()
		{
			return "caf-QUALITATIFNAM";
		}

		private string szRenvCodeNoeudPackNam()
		{
			return "caf-PACKNAM";
		}

		private string szRenvCodeNoeudRemiseRC()
		{
			return "caf-RC";
		}

		private string szRenvCodeNoeudRemiseRF()
		{
			return "caf-RF";
		}

		/// <summary>
		/// Key of a product node; for example, record 42 gives "prd-42". The same form is used in
		/// every category branch.
		/// </summary>
		public string szRenvCodeNoeudForOneProduit(ref TableProduits strPrdArg)
		{
			return "prd-" + Convert.ToString(strPrdArg.vlPrdNoEnreg);
		}

		/// <summary>
		/// Adds every product of the category in strCaf directly under that category's root, which
		/// is found by its "caf-" key. Unlike the TP/FD query, this one applies no
		/// prdArchiveInvisible filter. There is no family level, so szNameFamilleOfNodeSelect takes
		/// the category label.
		/// </summary>
		private void ChargerProduitsPackNamWithCodeCategorieBoucle(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
			string szSqlSelect, szKeyNode;
			int lIndiceSelectedImageIndex = 0;
			bool bEOF;
			Recordset rstProd;
			TableProduits tblPrd;
			TableProduitTer tblPte;
			TableProduitAutre tblPra;
			TableFamille tblFam;
			StruGestionProduit strGestionProduit;
			TreeNode nodeParentCategorie;
			
			rstProd = new Recordset();
			tblPrd = new TableProduits();
			tblPte = new TableProduitTer();
			tblPra = new TableProduitAutre();
			tblFam = new TableFamille();
			strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			strGestionProduit.Initialize();
			
			// Within this class, this method is reached only from
			// ChargerProduitsPackNamWithCodeCategorie, which has set strCaf to one of the seven
			// listed codes.
			switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie) {
				case "ECRITURENAM":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudEcritureNam()];
					break;
				case "FACTURENAM":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudFactureNam()];
					break;
				case "COEFFQUALITATNAM":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudCoeffQualitatNam()];
					break;
				case "QUALITATIFNAM":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudQualitatifNam()];
					break;
				case "PACKNAM":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudPackNam()];
					break;
				case "RC":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudRemiseRC()];
					break;
				case "RF":
					nodeParentCategorie = strGestProdLoadFormArg.trvTreeView.Nodes[this.szRenvCodeNoeudRemiseRF()];
					break;
				default:
					nodeParentCategorie = null;
					break;
			}
			
			szSqlSelect = "Select Prd01.*, Fam01.*, Pte01.*, Pra01.* ";
			szSqlSelect += " From Produits As Prd01 ";
			szSqlSelect += " Left Join ProduitTer As Pte01 On (Prd01.prdNoEnreg = Pte01.pteNoEnregPrd)";
			szSqlSelect += " Left Join ProduitAutre As Pra01 On (Prd01.prdNoEnreg = Pra01.praNoEnregPrd)";
			szSqlSelect += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf)";
			szSqlSelect += " Left Join Famille As Fam01 On (Fam01.famNoEnreg = Prd01.prdNoEnregFam)";
			szSqlSelect += Strings.Space(1) + "Where" + Strings.Space(1);
			szSqlSelect += "Caf01.cafCodeCategorie = " + this.ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strCaf.vszCafCodeCategorie, false);
			szSqlSelect += " Order By Fam01.famCodeFamille, Prd01.prdLibelleProduit";
			
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstProd, szSqlSelect, strGestProdLoadFormArg.strArg);
			if (rstProd.RecordCount > 0) {
				rstProd.MoveFirst();
				bEOF = false;
				while (!bEOF)
				{
					if (!(rstProd.EOF)) {
						this.ClassesDAO.RensStructTables.RensStruTableProduits(rstProd, tblPrd);
						this.ClassesDAO.RensStructTables.RensStruTableProduitTer(rstProd, tblPte);
						this.ClassesDAO.RensStructTables.RensStruTableProduitAutre(rstProd, tblPra);
						this.ClassesDAO.RensStructTables.RensStruTableFamille(rstProd, tblFam);
						szKeyNode = this.szRenvCodeNoeudForOneProduit(ref tblPrd);
						
						// Image index per category. These match the indices given to each category
						// root in ChargerProduitsPackNamWithCodeCategorie, with RC and RF both
						// using 1.
						switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie) {
							case "QUALITATIFNAM":
								lIndiceSelectedImageIndex = 2;
								break;
							case "ECRITURENAM":
								lIndiceSelectedImageIndex = 11;
								break;
							case "FACTURENAM":
								lIndiceSelectedImageIndex = 12;
								break;
							case "COEFFQUALITATNAM":
								lIndiceSelectedImageIndex = 13;
								break;
							case "PACKNAM":
								lIndiceSelectedImageIndex = 4;
								break;
							case "RC":
								lIndiceSelectedImageIndex = 1;
								break;
							case "RF":
								lIndiceSelectedImageIndex = 1;
								break;
						}
						nodeParentCategorie.Nodes.Add(szKeyNode, tblPrd.vszPrdLibelleProduit, lIndiceSelectedImageIndex); //Key, Text, ImageIndex
						strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
						strGestionProduit.Initialize();
						strGestionProduit.szKeyNode = szKeyNode;
						strGestionProduit.szNameNodeSelect = tblPrd.vszPrdLibelleProduit;
						strGestionProduit.szNameFamilleOfNodeSelect = strGestProdLoadFormArg.strCaf.vszCafLibelleCategorie;
						strGestionProduit.strCaf = strGestProdLoadFormArg.strCaf.Clone();
						strGestionProduit.strFam = tblFam.Clone();
						strGestionProduit.strPrd = tblPrd.Clone();
						strGestionProduit.strPte = tblPte.Clone();
						strGestionProduit.strPra = tblPra.Clone();
						strGestionProduit.bEstProduit = true;
						// The Tag is set on the node fetched back by its product key.
						nodeParentCategorie.Nodes[szKeyNode].Tag = strGestionProduit;
						
						rstProd.MoveNext();
					} else {
						bEOF = true;
					}
				}
			}
			rstProd.Close();
		}

		/// <summary>
		/// Adds one root node for a pack-like category, fills it with that category's products and
		/// optionally expands it. It looks up the category row by code, advances lIndiceNodeGeneral
		/// so the new root can be fetched by index, and sets strCaf before running the loop.
		/// </summary>
		private void ChargerProduitsPackNamWithCodeCategorie(ref StruGestProdLoadForm strGestProdLoadFormArg, string szCodeCategorieArg)
		{
			StruGestionProduit strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			TableCategorieFamille tblCafClea = new TableCategorieFamille();
			strGestionProduit.Initialize();
			
			TreeNode nodeNew;
			string szLibelleCategorie;
			int lIndiceSelectedImageIndex;
			
			switch (szCodeCategorieArg) {
				case "ECRITURENAM":
					// szLibelleCategorie holds the root node's key, not a label; the visible text
					// comes from the category row read below.
					szLibelleCategorie = this.szRenvCodeNoeudEcritureNam();
					lIndiceSelectedImageIndex = 11;
					break;
				case "FACTURENAM":
					lIndiceSelectedImageIndex = 12;
					szLibelleCategorie = this.szRenvCodeNoeudFactureNam();
					break;
				case "COEFFQUALITATNAM":
					szLibelleCategorie = this.szRenvCodeNoeudCoeffQualitatNam();
					lIndiceSelectedImageIndex = 13;
					break;
				case "QUALITATIFNAM":
					szLibelleCategorie = this.szRenvCodeNoeudQualitatifNam();
					lIndiceSelectedImageIndex = 2;
					break;
				case "PACKNAM":
					szLibelleCategorie = this.szRenvCodeNoeudPackNam();
					lIndiceSelectedImageIndex = 4;
					break;
				case "RC":
					szLibelleCategorie = this.szRenvCodeNoeudRemiseRC();
					lIndiceSelectedImageIndex = 1;
					break;
				case "RF":
					szLibelleCategorie = this.szRenvCodeNoeudRemiseRF();
					lIndiceSelectedImageIndex = 1;
					break;
				default:
					szLibelleCategorie = "";
					// An unlisted code gives an empty key and image index 6.
					lIndiceSelectedImageIndex = 6;
					break;
			}
			tblCafClea.vszCafCodeCategorie = szCodeCategorieArg;
			// Fills tblCafClea, including its label and record number, from the category row whose
			// code matches.
			this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, tblCafClea);
			strGestProdLoadFormArg.trvTreeView.Nodes.Add(szLibelleCategorie, tblCafClea.vszCafLibelleCategorie, lIndiceSelectedImageIndex); //Key, Text, ImageIndex
			// lIndiceNodeGeneral starts at -1 in LancerChargerTreeViewForGestionCodeProduit and is
			// incremented after every root Add, so it equals the index of the root just added. A
			// root added without this increment would make every later index point at the wrong
			// node.
			strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
			nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
			// This index is overwritten on every call, so after several pack-like categories it
			// holds the index of the last one added.
			strGestProdLoadFormArg.lIndiceNodePACKNAM = strGestProdLoadFormArg.lIndiceNodeGeneral;
			
			strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			strGestionProduit.Initialize();
			strGestionProduit.szKeyNode = szLibelleCategorie;
			strGestionProduit.szNameNodeSelect = tblCafClea.vszCafLibelleCategorie;
			strGestionProduit.strCaf = tblCafClea.Clone();
			strGestionProduit.bEstNoeudSuperieur = true;
			nodeNew.Tag = strGestionProduit;
			if (!strGestProdLoadFormArg.bDroitsLectureSeule) {
				switch (szCodeCategorieArg) {
					case "ECRITURENAM":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuEcritureNamNiv01;
						break;
					case "FACTURENAM":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuFactureNamNiv01;
						break;
					case "COEFFQUALITATNAM":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuCoeffQualitatNamNiv01;
						break;
					case "QUALITATIFNAM":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuQualitatifNamNiv01;
						break;
					case "PACKNAM":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuPackNamNiv01;
						break;
					// RC and RF share one context menu.
					case "RC":
					case "RF":
						nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuRemiseNiv01;
						break;
				}
			}
			// The loop reads the category code from strCaf, so this assignment must come first;
			// strCaf still holds this category after the method returns.
			strGestProdLoadFormArg.strCaf = tblCafClea.Clone();
			this.ChargerProduitsPackNamWithCodeCategorieBoucle(ref strGestProdLoadFormArg);
			if (strGestProdLoadFormArg.bExpandTreeView) {
				// For expansion, the root is fetched by key, independent of the index bookkeeping.
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[szLibelleCategorie];
				nodeNew.ExpandAll();
			}
		}

		/// <summary>
		/// Rebuilds the whole tree. It clears the tree, opens the database and attaches the image
		/// list. It then adds root nodes in a fixed order, each behind its own flag: the optional
		/// dossier node, BU, LI, TP, FD, the distance node, then the pack-like categories. Finally
		/// it closes the database. Roots are addressed by position through lIndiceNodeGeneral, so
		/// both that order and the one-increment-per-root rule must be kept.
		/// </summary>
		public void LancerChargerTreeViewForGestionCodeProduit(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
            TreeNode nodeNew;
			TableCategorieFamille tblCafClea = new TableCategorieFamille();
			TableProduits tblPrdClea = new TableProduits();
			TableProduitTer tblPteClea = new TableProduitTer();
			TableProduitAutre tblPraClea = new TableProduitAutre();
			StruGestionProduit strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			strGestionProduit.Initialize();
            TreeView01 TreeView01 = new TreeView01(this.ArgumentsDAO, this.ClassesDAO);
			string szNameCategorieOfTree = "";
			
			TreeView01.SupprimerAllNodesOnTreeView(ref strGestProdLoadFormArg.trvTreeView);
			
			// One connection is opened for the whole load; the loaders below only open recordsets
			// on it, and the last line of this method closes it.
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			
            strGestProdLoadFormArg.trvTreeView.ImageList = this.DataGridView01.ChargerListeImagesForTreeView();
			
			// Default image index for any node that has no image of its own.
			strGestProdLoadFormArg.trvTreeView.ImageIndex = 3; // Index of the default image for the TreeNode.
			
			// Starting at -1 makes the first root added become index 0 after its increment.
			strGestProdLoadFormArg.lIndiceNodeTP = -1;
			strGestProdLoadFormArg.lIndiceNodeGeneral = -1;
			// The "Tarif forfaitaire BU/LI" node is added only for a dossier, not an entity, and
			// only when the history flag is set. Its Tag carries a cleared category record and
			// bEstDossier.
			if (!strGestProdLoadFormArg.bDossierEstEntite) {
				if (strGestProdLoadFormArg.bAffficherDatasHistoHdd) {
                    string szKeyNodeCategorieOfTree;
					szKeyNodeCategorieOfTree = "dossier-BU/LI";
					szNameCategorieOfTree = "Tarif forfaitaire BU/LI";
					this.RazStructTables.RazStruTableCategorieFamille(tblCafClea);
					strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, szNameCategorieOfTree, 8); //Key, Text, ImageIndex
					strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
					nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
					strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
					strGestionProduit.Initialize();
					strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
					strGestionProduit.szNameNodeSelect = szNameCategorieOfTree;
					strGestionProduit.strCaf = tblCafClea.Clone();
					strGestionProduit.bEstDossier = true;
					nodeNew.Tag = strGestionProduit;
				}
			}
			
			if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdBU) {
				string szKeyNodeCategorieOfTree = "caf-BU";
				// tblCafClea is reused across BU, LI, TP and FD; only the code is set before each
				// lookup, which refills the other fields.
				tblCafClea.vszCafCodeCategorie = "BU";
				this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, tblCafClea);
				strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, tblCafClea.vszCafLibelleCategorie, 1); //Key, Text, ImageIndex
				// Looks up the product coded "Info" within the BU category; its product and
				// ProduitTer data go into the root's Tag.
				tblPrdClea.vszPrdCodeProduit = "Info";
				tblPrdClea.vlPrdNoEnregCaf = tblCafClea.vlCafNoEnreg;
				this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strGestProdLoadFormArg.strArg, tblPrdClea, tblPteClea, tblPraClea);
				strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
				strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
				strGestionProduit.Initialize();
				strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
				strGestionProduit.szNameNodeSelect = tblCafClea.vszCafLibelleCategorie;
				strGestionProduit.strCaf = tblCafClea.Clone();
				strGestionProduit.strPrd = tblPrdClea.Clone();
				strGestionProduit.strPte = tblPteClea.Clone();
				strGestionProduit.bEstNoeudSuperieur = true;
				// Kept for the TopNode selection at the end of this method.
				strGestProdLoadFormArg.lIndiceNodeBU = strGestProdLoadFormArg.lIndiceNodeGeneral;
				nodeNew.Tag = strGestionProduit;
			}
			
			if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdLI) {
                string szKeyNodeCategorieOfTree = "caf-LI";
				tblCafClea.vszCafCodeCategorie = "LI";
				this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, tblCafClea);
				strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, tblCafClea.vszCafLibelleCategorie, 2); //Key, Text, ImageIndex
				tblPrdClea.vszPrdCodeProduit = "Info";
				tblPrdClea.vlPrdNoEnregCaf = tblCafClea.vlCafNoEnreg;
				this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strGestProdLoadFormArg.strArg, tblPrdClea, tblPteClea, tblPraClea);
				strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
				strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
				strGestionProduit.Initialize();
				strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
				strGestionProduit.szNameNodeSelect = tblCafClea.vszCafLibelleCategorie;
				strGestionProduit.strCaf = tblCafClea.Clone();
				strGestionProduit.strPrd = tblPrdClea.Clone();
				strGestionProduit.strPte = tblPteClea.Clone();
				strGestionProduit.bEstNoeudSuperieur = true;
				strGestProdLoadFormArg.lIndiceNodeLI = strGestProdLoadFormArg.lIndiceNodeGeneral;
				nodeNew.Tag = strGestionProduit;
			}
			
			//PALIER MISSION
			if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdTP) {
				string szKeyNodeCategorieOfTree = "caf-TP";
				// The TP root shows this fixed text rather than the category label read from the
				// database.
				szNameCategorieOfTree = "Activités et nature des travaux de la mission";
				tblCafClea.vszCafCodeCategorie = "TP";
				this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, tblCafClea);
				strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, szNameCategorieOfTree, 4); //Key, Text, ImageIndex
				strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
				// ChargerProduitsWithCodeCategorie finds this root through lIndiceNodeTP, so the
				// index must be set before that call.
				strGestProdLoadFormArg.lIndiceNodeTP = strGestProdLoadFormArg.lIndiceNodeGeneral;
				strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
				strGestionProduit.Initialize();
				strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
				strGestionProduit.szNameNodeSelect = szNameCategorieOfTree;
				strGestionProduit.strCaf = tblCafClea.Clone();
				strGestionProduit.bEstNoeudSuperieur = true;
				nodeNew.Tag = strGestionProduit;
				if (!strGestProdLoadFormArg.bDroitsLectureSeule) {
					nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuTPNiv01;
				}
				// strCaf must hold the TP row before loading, because the loaders read the
				// category code from it.
				strGestProdLoadFormArg.strCaf = tblCafClea.Clone();
				this.ChargerProduitsWithCodeCategorie(ref strGestProdLoadFormArg);
				
				if (strGestProdLoadFormArg.bExpandTreeView) {
					nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeTP];
					nodeNew.ExpandAll();
				}
			}
			
			if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdFD) {
				string szKeyNodeCategorieOfTree = "caf-FD";
				tblCafClea.vszCafCodeCategorie = "FD";
				this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, tblCafClea);
				strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, tblCafClea.vszCafLibelleCategorie, 6); //Key, Text, ImageIndex
				strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
				// ChargerProduitsWithCodeCategorie finds the FD root through lIndiceNodeFD, so the
				// index is set before the call.
				strGestProdLoadFormArg.lIndiceNodeFD = strGestProdLoadFormArg.lIndiceNodeGeneral;
				strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
				strGestionProduit.Initialize();
				strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
				strGestionProduit.szNameNodeSelect = tblCafClea.vszCafLibelleCategorie;
				strGestionProduit.strCaf = tblCafClea.Clone();
				strGestionProduit.bEstNoeudSuperieur = true;
				nodeNew.Tag = strGestionProduit;
				if (!strGestProdLoadFormArg.bDroitsLectureSeule) {
					nodeNew.ContextMenuStrip = strGestProdLoadFormArg.contextMenuFDNiv01;
				}
				strGestProdLoadFormArg.strCaf = tblCafClea.Clone();
				this.ChargerProduitsWithCodeCategorie(ref strGestProdLoadFormArg);
				
				if (strGestProdLoadFormArg.bExpandTreeView) {
					nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeFD];
					nodeNew.ExpandAll();
				}
			}
			
			// The distance node is added only when the data are not for an entity and the user has
			// the expert-generation right. Like the dossier node, it carries a cleared category
			// record.
			if (!strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm && strGestProdLoadFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm) {
                string szKeyNodeCategorieOfTree;
				szKeyNodeCategorieOfTree = "dossier-DistanceKM";
				szNameCategorieOfTree = "Distance kilométrique";
				this.RazStructTables.RazStruTableCategorieFamille(tblCafClea);
				strGestProdLoadFormArg.trvTreeView.Nodes.Add(szKeyNodeCategorieOfTree, szNameCategorieOfTree, 8); //Key, Text, ImageIndex
				strGestProdLoadFormArg.lIndiceNodeGeneral += 1;
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeGeneral];
				strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
				strGestionProduit.Initialize();
				strGestionProduit.szKeyNode = szKeyNodeCategorieOfTree;
				strGestionProduit.szNameNodeSelect = szNameCategorieOfTree;
				strGestionProduit.strCaf = tblCafClea.Clone();
				strGestionProduit.bEstDistanceKM = true;
				nodeNew.Tag = strGestionProduit;
			}
			// Pack-like categories load only when bAffichageOptionsDevisPM is set, each behind its
			// own selection flag; after these calls, strCaf holds the last category loaded.
			if (strGestProdLoadFormArg.bAffichageOptionsDevisPM) {
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdPACKNAM) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "PACKNAM");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdQUALITATIFNAM) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "QUALITATIFNAM");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdCOEFFQUALITATNAM) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "COEFFQUALITATNAM");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdECRITURENAM) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "ECRITURENAM");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdFACTURENAM) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "FACTURENAM");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdRC) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "RC");
				}
				if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdRF) {
					this.ChargerProduitsPackNamWithCodeCategorie(ref strGestProdLoadFormArg, "RF");
				}
			}
			//===============================================================
			//SELECTION DE NODE PRINCIPAL AU DEMARRAGE
			//===============================================================
			if (strGestProdLoadFormArg.strFiltrePrcp01.strSelProdCat.bSelProdBU) {
				// Setting TopNode scrolls the tree so the BU root is the first visible node;
				// lIndiceNodeBU only holds a value when BU was added, hence the same flag test.
				nodeNew = strGestProdLoadFormArg.trvTreeView.Nodes[strGestProdLoadFormArg.lIndiceNodeBU];
				strGestProdLoadFormArg.trvTreeView.TopNode = nodeNew;
			}
			//===============================================================
			
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
		}
		#endregion
		
		#region "ENREGISTREMENT DES MODIFICATIONS"
		/// <summary>
		/// Renames a family when the new name differs from the current code. It first checks
		/// whether another family in the category already uses the new name and shows a message if
		/// so. Otherwise it updates the row matching the old code, reads it back, and stores the
		/// result in strGestionProduitArg.strFam for the caller.
		/// </summary>
		public void EnregisterModificationNomFamille(StruArg strArgArg, ref StruGestionProduit strGestionProduitArg)
		{
			TableFamille tblFam = new TableFamille();
			string szCodeFamille;
			
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			
			// Both sides go through szNullVide before they are compared; an unchanged name skips
			// everything except opening and closing the database.
			if (this.ClassesDAO.CopyLibrary.szNullVide(strGestionProduitArg.szNewLibelleFamille) != this.ClassesDAO.CopyLibrary.szNullVide(strGestionProduitArg.strFam.vszFamCodeFamille)) {
				tblFam.vszFamCodeFamille = strGestionProduitArg.szNewLibelleFamille;
				tblFam.vlFamNoEnregCaf = strGestionProduitArg.strCaf.vlCafNoEnreg;
				
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithCode(strArgArg, tblFam)) {
					szCodeFamille = "Le nouveau nom de famille est déjà attribué \r\n";
					szCodeFamille += "à une autre famille.";
					this.ClassesDAO.CopyLibrary.DialogMess(true, szCodeFamille, "Logiciel de facturation");
				} else {
					// The WHERE clause matches the old family code and the family's category
					// number, both taken from strFam.
					szCodeFamille = "Update Famille Set famCodeFamille = ";
					szCodeFamille += this.ClassesDAO.Library.szRenvChaineSQL(strGestionProduitArg.szNewLibelleFamille, false);
					szCodeFamille += Strings.Space(1) + "Where" + Strings.Space(1) + "famCodeFamille = ";
					szCodeFamille += this.ClassesDAO.Library.szRenvChaineSQL(strGestionProduitArg.strFam.vszFamCodeFamille, false);
					szCodeFamille += " And famNoEnregCaf = ";
					szCodeFamille += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strFam.vlFamNoEnregCaf, false);
					this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCodeFamille, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
					
					// The search record is set again from the new name and category before the
					// read-back, and strFam is replaced with whatever the read leaves in tblFam.
					tblFam.vszFamCodeFamille = strGestionProduitArg.szNewLibelleFamille;
					tblFam.vlFamNoEnregCaf = strGestionProduitArg.strCaf.vlCafNoEnreg;
					//Relecture de l'enregistrement Famille.
					if (!this.ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithCode(strArgArg, tblFam)) {
						szCodeFamille = "Erreur SQL\r\n";
						szCodeFamille += "Recherche de l'enregistrement Famille.";
						this.ClassesDAO.CopyLibrary.DialogMess(true, szCodeFamille, "Logiciel de facturation");
					}
					strGestionProduitArg.strFam = tblFam.Clone();
				}
			}
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
		}

		/// <summary>
		/// Sets the auxiliary-account flag on every product of the family, then on the family row
		/// itself. Both updates key on strFam.vlFamNoEnreg. The new value is copied into strFam
		/// after the database is closed.
		/// </summary>
		public void ModifPrdFDAvecCompteAuxiliaireOneFamille(StruArg strArgArg, ref StruGestionProduit strGestionProduitArg)
		{
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			string szSql = "Update Produits Set prdFDAvecCompteAuxiliaire = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(strGestionProduitArg.bNewFamFDAvecCompteAuxiliaire), false);
			szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "prdNoEnregFam = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strFam.vlFamNoEnreg, false);
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
			
			szSql = "Update Famille Set famFDAvecCompteAuxiliaire = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(strGestionProduitArg.bNewFamFDAvecCompteAuxiliaire), false);
			szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "famNoEnreg = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strFam.vlFamNoEnreg, false);
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
			
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			strGestionProduitArg.strFam.viFamFDAvecCompteAuxiliaire = this.ClassesDAO.Library.iRenvIntegerWithBoolean(strGestionProduitArg.bNewFamFDAvecCompteAuxiliaire);
		}

		/// <summary>
		/// Recursively applies colorArg to nodeArg and all its descendants, and writes the colour
		/// integer into each descendant Tag's strFam and strPrd. Each Tag is read, changed and
		/// assigned back, which keeps the change whether StruGestionProduit is a class or a struct.
		/// The Tag of nodeArg itself is not touched.
		/// </summary>
		private void ModifierCouleurOnNodeAndSubNodes(ref TreeNode nodeArg, Color colorArg)
		{
			TreeNode nodeNew;
			StruGestionProduit strGestionProduit = new StruGestionProduit(this.ArgumentsDAO, this.ClassesDAO);
			
			nodeArg.ForeColor = colorArg;
			
			// Each child is coloured here and again at the top of the recursive call, both times
			// with the same value.
			for (int nNo = 0; nNo <= nodeArg.Nodes.Count - 1; nNo++) {
				nodeNew = nodeArg.Nodes[nNo];
				nodeNew.ForeColor = colorArg;
				strGestionProduit = (StruGestionProduit) nodeNew.Tag;
				strGestionProduit.strFam.vlFamCouleurProduit = this.ClassesDAO.Library.lConvertColorToInteger(colorArg);
				strGestionProduit.strPrd.vlPrdCouleurProduit = this.ClassesDAO.Library.lConvertColorToInteger(colorArg);
				nodeNew.Tag = strGestionProduit;
				this.ModifierCouleurOnNodeAndSubNodes(ref nodeNew, colorArg);
			}
		}

		/// <summary>
		/// Writes the chosen colour to one product row only; neither nodeArg nor
		/// strGestionProduitArg is changed here.
		/// </summary>
		public void ModifCouleurOnOneProduit(ref TreeNode nodeArg, StruArg strArgArg, ref StruGestionProduit strGestionProduitArg)
		{
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			
			string szSql = "UPDATE Produits SET prdCouleurProduit = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie), false);
			szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "prdNoEnreg = ";
			szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false);
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
			
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
		}

        /// <summary>
        /// Applies the chosen colour from a category root or a family node, and returns true when a
        /// colour was written to the database. On a root, nothing is written unless the user
        /// accepts propagating the colour to every family and product of the category. On a family
        /// node, the family row is always updated, while the family's products are updated and the
        /// subtree recoloured only if the user accepts.
        /// </summary>
        public bool bModifCouleurOnFamille(ref TreeNode nodeArg, StruArg strArgArg, ref StruGestionProduit strGestionProduitArg)
		{
			string szSql;
			string szMessMain;
			bool bEcranFindColorWithClickLeftArg = false;
			
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			
			if (strGestionProduitArg.bEstNoeudSuperieur) {
				szMessMain = "Voulez-vous répercuter la couleur sur toutes\r\n";
				szMessMain += "les familles et les produits de ces familles ?";
				// The dialog's default button is No.
				if (this.ClassesDAO.Library.bDialogMess(true, szMessMain, "Logiciel de facturation", EnumDefaultButtonMsgBoxYesNo.No)) {
					bEcranFindColorWithClickLeftArg = true;
					szSql = "UPDATE Famille SET famCouleurProduit = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie), false);
					szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "famNoEnregCaf = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strCaf.vlCafNoEnreg, false);
					this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
					
					szSql = "UPDATE Produits SET prdCouleurProduit = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie), false);
					szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "prdNoEnregCaf = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strCaf.vlCafNoEnreg, false);
					this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
					
					// The tree and the struct are updated to match what was just written for the
					// whole category.
					this.ModifierCouleurOnNodeAndSubNodes(ref nodeArg, strGestionProduitArg.colorNewChoisie);
					strGestionProduitArg.strFam.vlFamCouleurProduit = this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie);
				}
			} else {
				// In this branch the family node itself is recoloured only through
				// ModifierCouleurOnNodeAndSubNodes, so declining the prompt below leaves the tree
				// as it was even though the family row has changed.
				bEcranFindColorWithClickLeftArg = true;
				szSql = "UPDATE Famille SET famCouleurProduit = ";
				szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie), false);
				szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "famNoEnreg = ";
				szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strFam.vlFamNoEnreg, false);
				this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
				strGestionProduitArg.strFam.vlFamCouleurProduit = this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie);
				szMessMain = "Voulez-vous répercuter la couleur de la famille sur tous\r\n";
				szMessMain += "les produits de la famille ?";
				if (this.ClassesDAO.Library.bDialogMess(true, szMessMain, "Logiciel de facturation", EnumDefaultButtonMsgBoxYesNo.No)) {
					szSql = "UPDATE Produits SET prdCouleurProduit = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.lConvertColorToInteger(strGestionProduitArg.colorNewChoisie), false);
					// Products are filtered by both category and family number.
					szSql += Strings.Space(1) + "Where" + Strings.Space(1) + "prdNoEnregCaf = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strCaf.vlCafNoEnreg, false);
					szSql += " And prdNoEnregFam = ";
					szSql += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strFam.vlFamNoEnreg, false);
					this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
					this.ModifierCouleurOnNodeAndSubNodes(ref nodeArg, strGestionProduitArg.colorNewChoisie);
				}
			}
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return bEcranFindColorWithClickLeftArg;
		}
		#endregion

		#region "DATASETARS D'AUTRES ALIMENTATION SELON CONTEXTE"
		/// <summary>
		/// Returns the dossier code from the dossier filter, or the first entity code when the data
		/// are for an entity.
		/// </summary>
		public string szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
			string vszCodeDossierResult;
			
			if (!strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm) {
				vszCodeDossierResult = strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
			} else {
				vszCodeDossierResult = strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			}
			return vszCodeDossierResult;
		}

		/// <summary>
		/// Builds a caption that starts with "Entité - " or "Dossier - ", followed by what
		/// szRenvChaineWith3Chaines makes of the dossier name, the company name and the code. The
		/// two flags let a caller reuse a connection that is already open, or leave this one open
		/// afterwards.
		/// </summary>
		public string szRenvLibelleDonneesAffecteesFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg, bool bCloseDataBaseArg, bool bOpenDatabaseArg)
		{
			string vszLibelleDonneesAffecteesFOACResult, szBufferCode;
			TableDossiers tblDos = new TableDossiers();

			if (bOpenDatabaseArg) {
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
			}
			
			// The same code is used as the lookup key whether it came from the dossier filter or
			// the entity filter.
			tblDos.vszDosCodeDossier = this.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg);
			this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGestProdLoadFormArg.strArg, tblDos);
			szBufferCode = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(tblDos.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(tblDos.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(this.szRenvCodeDossierEntiteWithStruGestProdLoadForm(ref strGestProdLoadFormArg)));
			
			if (strGestProdLoadFormArg.strFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm) {
				vszLibelleDonneesAffecteesFOACResult = "Entité - ";
			} else {
				vszLibelleDonneesAffecteesFOACResult = "Dossier - ";
			}
			vszLibelleDonneesAffecteesFOACResult += szBufferCode;
			
			if (bCloseDataBaseArg) {
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
			}
			return vszLibelleDonneesAffecteesFOACResult;
		}
		#endregion

		#region "DATAGRISVIEW TARIF FACTURE ET RF"
		/// <summary>
		/// Walks every row of the grid, converts the cell in column lNoColDateFinArg to a date and
		/// keeps one candidate. The first non-null date becomes the candidate; a later date
		/// replaces it when iCompDate(candidate, date) returns a positive value. Returns null when
		/// no row holds a date.
		/// </summary>
		private DateTime? vRechDateFinMaxAfterAddTableauDataGridView(ref CustomDataGridView dtgArg, int lNoColDateFinArg)
		{
			DateTime? vRechDateFinMaxAfterAddTableauDataGridViewResult = null;
			DateTime? vVarTest;
			
			for (int lNo = 0; lNo <= dtgArg.Rows.Count - 1; lNo++) {
				vVarTest = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgArg[lNoColDateFinArg, lNo].Value, true));
				if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vVarTest)) {
					if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vRechDateFinMaxAfterAddTableauDataGridViewResult)) {
						if (this.ClassesDAO.CopyLibrary.iCompDate(vRechDateFinMaxAfterAddTableauDataGridViewResult, vVarTest) > 0) {
							vRechDateFinMaxAfterAddTableauDataGridViewResult = vVarTest;
						}
					} else {
						vRechDateFinMaxAfterAddTableauDataGridViewResult = vVarTest;
					}
				}
			}
			return vRechDateFinMaxAfterAddTableauDataGridViewResult;
		}

		/// <summary>
		/// Sets the last row's start date to one day after the date found by the scan; the "y"
		/// interval of DateAdd is day of year, so a found day N gives day N+1. The scan also covers
		/// the last row itself, and nothing is written when no date is found.
		/// </summary>
		public void SetDateDebutToLastLineAddedTableauDataGridView(ref CustomDataGridView dtgArg, int lNoColDateDebutArg, int lNoColDateFinArg)
		{
			DateTime? vVarTestDateMaxi;
			
			vVarTestDateMaxi = this.vRechDateFinMaxAfterAddTableauDataGridView(ref dtgArg, lNoColDateFinArg);
			if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vVarTestDateMaxi)) {
				dtgArg[lNoColDateDebutArg, dtgArg.Rows.Count - 1].Value = DateAndTime.DateAdd("y", 1.0, vVarTestDateMaxi);
			}
		}

		/// <summary>
		/// Returns one more than the largest integer found in column 0, skipping empty cells. An
		/// empty grid, or a grid with no numbers, gives 1; for example, column values 1, 3 and 2
		/// give 4.
		/// </summary>
		private int lRechNoTrancheAfterAddTableauDataGridView(ref CustomDataGridView dtgArg)
		{
			int lRechNoTrancheAfterAddTableauDataGridViewResult = 0;
			
			string vszVarTest;
			int vlVarTest;
			for (int lNo = 0; lNo <= dtgArg.Rows.Count - 1; lNo++) {
				vszVarTest = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgArg[0, lNo].Value);
				if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(vszVarTest)) {
					vlVarTest = this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(vszVarTest, false));
					if (vlVarTest > lRechNoTrancheAfterAddTableauDataGridViewResult) {
						lRechNoTrancheAfterAddTableauDataGridViewResult = vlVarTest;
					}
				}
			}
			lRechNoTrancheAfterAddTableauDataGridViewResult += 1;
			return lRechNoTrancheAfterAddTableauDataGridViewResult;
		}

		public void SetNoTrancheToLastLineAddedTableauDataGridView(ref CustomDataGridView dtgArg)
		{
			// Writes the next number, as a string, into column 0 of the last row.
			dtgArg[0, dtgArg.Rows.Count - 1].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.lRechNoTrancheAfterAddTableauDataGridView(ref dtgArg)));
		}
		#endregion

		#region "DATAGRIDVIEW TARIF (RF OU FORFAIT)"
		public void SetVpeNoEnregToLastLineAddedOnTableauTarif(ref StruGestProdLoadForm strGestProdLoadFormArg)
		{
			// Stores the current period's record number, as a string, in column 6 of the tarif
			// grid's last row.
			strGestProdLoadFormArg.grdDataGridTarif[6, strGestProdLoadFormArg.grdDataGridTarif.Rows.Count - 1].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGestProdLoadFormArg.strOneLinePeriodeFOAC.vlVpeNoEnregCurrentPeriode));
		}
		#endregion
	}
}
