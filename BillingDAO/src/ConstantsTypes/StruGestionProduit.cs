/*
 * Carries the selection state of a product/family tree. It holds the product row with its two
 * extra rows, the family and category-family rows, six flags for the kind of node selected, the
 * node key and names, and the values typed for a new or edited family. Initialize creates empty
 * rows, clears the six flags and nulls the three node strings. The new-family label, flag and
 * colour keep their values. bTestIfNodeDifferent compares two such states to tell whether the
 * selection changed.
 */
using System.Drawing;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;



namespace BillingDAO.ConstantsTypes
{
    public class StruGestionProduit
    {
        //-- Pour la fiche facture Complete ou Short 
        //-----------------------------------------
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        //-- Divers boolean indépendant des structures de la table pdt/fam/cfr
        //---------------------------------------------------------------------
        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        public TableFamille strFam;
        public TableCategorieFamille strCaf;

        public bool bEstFamilleNonClasse;
        public bool bEstNoeudSuperieur;
        public bool bEstFamille;
        public bool bEstProduit;
        public bool bEstDossier;
        public bool bEstDistanceKM;

        //---- Pour la mise à jour de la saisie dossier création/Modif Famille ------//
        public string szNewLibelleFamille;
        public bool bNewFamFDAvecCompteAuxiliaire;
        /// <summary>
        /// System.Drawing.Color is a struct, so this starts as Color.Empty, and Initialize does not
        /// reset it.
        /// </summary>
        public Color colorNewChoisie;

        //---- Treeview propriété node.Name et node.Text ----//
        public string szKeyNode;
        public string szNameNodeSelect;
        public string szNameFamilleOfNodeSelect;

        public StruGestionProduit(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        //----------------------------------------------------------------------------------------
        // Méthode à appeler avant d'alimenter une nouvelle structure
        //----------------------------------------------------------------------------------------
        public bool bTestIfNodeDifferent(ref StruGestionProduit strGestionProduitArg)
        {
            // Returns true as soon as one of the three record numbers or one of the six kind flags
            // differs. Each number goes through CopyLibrary.lNullZero on both sides before the
            // comparison. Example: both states on product 12, with only the argument having
            // bEstFamille set, gives true. strPte, strPra, the node strings and the new-family
            // values are not compared, so a change in them alone gives false.
            if (ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strPrd.vlPrdNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strPrd.vlPrdNoEnreg)
                || ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strFam.vlFamNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strFam.vlFamNoEnreg)
                || ClassesDAO.CopyLibrary.lNullZero(strGestionProduitArg.strCaf.vlCafNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strCaf.vlCafNoEnreg)
                || strGestionProduitArg.bEstFamilleNonClasse != bEstFamilleNonClasse
                || strGestionProduitArg.bEstNoeudSuperieur != bEstNoeudSuperieur
                || strGestionProduitArg.bEstFamille != bEstFamille
                || strGestionProduitArg.bEstProduit != bEstProduit
                || strGestionProduitArg.bEstDistanceKM != bEstDistanceKM
                || strGestionProduitArg.bEstDossier != bEstDossier
                )
            { return true; }
            else { return false; }
        }

        public void Initialize()
        {
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strFam = new TableFamille();
            strCaf = new TableCategorieFamille();
            bEstFamilleNonClasse = false;
            bEstNoeudSuperieur = false;
            bEstFamille = false;
            bEstProduit = false;
            bEstDossier = false;
            bEstDistanceKM = false;
            szKeyNode = null;
            szNameNodeSelect = null;
            szNameFamilleOfNodeSelect = null;
        }

    }//-- Fin de la classe StruGestionProduit --//
}
