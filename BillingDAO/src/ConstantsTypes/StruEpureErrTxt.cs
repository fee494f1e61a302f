/*
 * Groups the state for a pass over file lines. It holds two origin and destination pairs of
 * integer file numbers, two paths, a line buffer, a StruArg, an error file name, and a set of
 * French and English marker strings. The only behaviour is in Initialize, which builds a fresh
 * StruArg from the DAO pair the constructor received and initializes it. The constructor must
 * therefore run with those collaborators first, and strArg stays null until Initialize is called.
 */
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruEpureErrTxt
    {
        public bool bTraiteUneLigne;
        public int iNumFileOrig;
        public int iNumFileDest;
        public int iNumFileOrigBis;
        public int iNumFileDestBis;
        public string szPathFileNameEpure;
        public string szPathFileNamePerm;

        // Champs contenu dans ligne.
        public string szBuffer;
        public StruArg strArg;

        // On renomme ligne
        public string szFileErr;

        public string szUneLigneAffectee01;
        public string szUneLigneAffectee02;
        public string szOneRowsAffected01;
        public string szOneRowsAffected02;
        public string szZeroLigneAffectee01;
        public string szZeroLigneAffectee02;
        public string szProceduresStockeesFr;
        public string szProceduresStockeesEn;
        public string szCautionChanging;
        public string szScriptsProceduresStockees;
        // Gestion de l'affichage de la syntaxe de la ligne.
        public string szAttentionChangerFrMinus;
        public string szAttentionChangerFrMajus;
        public string szAttentionChangerEnMinus;
        public string szAttentionChangerEnMajus;
        public string szAttentionChangerScript;
        public string szAttentionChangerScriptsMinus;
        public string szAttentionChangerScriptsMajus;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Only stores the two DAO objects; nothing is built until Initialize runs.
        /// </summary>
        public StruEpureErrTxt(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        public void Initialize()
        {
            // Each call replaces strArg with a new instance, so any values held by the previous
            // one are dropped.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArg.Initialize();
        }
    }
}
