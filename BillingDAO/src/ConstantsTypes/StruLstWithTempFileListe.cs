using ADODB;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// This holds the state for listing files into the temporary "tie" table. rcdOrigTie is the
    /// source cursor and strRcdDestTie is the destination.
    /// </summary>
    public class StruLstWithTempFileListe
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public string szPath;
        public string szJoker;
        public int lNbreFiles;
        public string szMessCompteur;
        public string szCodeCategorie;          //--- Code de la catégorie de fichier
        public string szCodeProduit;            //--- Code du produit
        public string szPartOfFileName;         //--- Nom de fichier partiel pour filtrer si besoin
        public bool bSupprContenuTableAvant;    //--- Supprimer le contenu de la table avant avec un DELETE * FROM
        public bool bTieFichierLuClauseWhere;   //--- Y a t-il des speciques sur la recherche de la table fichier (selon clients)
        public Recordset rcdOrigTie;            //--- Table des fichiers temporaires
        public StruRcdDest strRcdDestTie;

        public StruLstWithTempFileListe(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Only the cursor and the destination are reset here. The path, joker, counters and flags
        /// keep whatever values they had before, so the caller must set them before every run.
        /// </summary>
        public void Initialize()
        {
            strRcdDestTie = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // The "tie" key picks out the temporary table that this destination writes to.
            strRcdDestTie.Initialize("tie");
            rcdOrigTie = new Recordset();
        }

    } //--- Fin de la classe StruLstWithTempFileListe ---//
}
