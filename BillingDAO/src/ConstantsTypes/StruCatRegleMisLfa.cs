using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Edit state for a category rule. It holds the previous, entered and returned values for
    /// category, account and analytic section.
    /// </summary>
    public class StruCatRegleMisLfa
    {
        public StruArg strArg;
        public TableCategorieFamille strCaf;
        public string szCatRegleNew;
        public string szCatReglePcdt;

        public string szCodeEntite;
        public string szCodeGroupe;

        public string szCodeComptePcdt;
        public string szCodeSectionAnalytiquePcdt;
        public string szLibelleSectionAnalytiquePcdt;

        public string szLibelleCategorieSaisi;
        public string szCodeCompteSaisi;
        public string szCodeSectionAnalytiqueSaisi;
        public string szLibelleSectionAnalytiqueSaisi;
        public int? vlNumeroOrdreSaisi;

        public string szLibelleCategorieRetour;
        public string szCodeCompteRetour;
        public string szCodeSectionAnalytiqueRetour;
        public string szLibelleSectionAnalytiqueRetour;
        public int? vlNumeroOrdreRetour;

        public bool bValiderOk;

        public bool bModificationLibelleOnCell;
        public bool bModificationCodeOnCell;

        public bool bCompteObligatoire;

        public ClsDatasExeCpt01 clsDatasExeCpt01;

        public EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisie;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// The DAO objects are kept so that Initialize can build StruArg with them.
        /// </summary>
        public StruCatRegleMisLfa(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Builds new helper objects and clears the returned values, so nothing from an earlier
        /// edit remains. bValiderOk stays false until validation succeeds.
        /// </summary>
        public void Initialize()
        {
            clsDatasExeCpt01 = new ClsDatasExeCpt01();
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strCaf = new TableCategorieFamille();
            // The analytic section code defaults to entered mode.
            enumCodeSectionAnalytiqueSaisie = EnumCodeSectionAnalytiqueSaisie.Enum_CSA_SAISIE;
            szLibelleCategorieRetour = "";
            szCodeCompteRetour = "";
            szCodeSectionAnalytiqueRetour = "";
            szLibelleSectionAnalytiqueRetour = "";
            vlNumeroOrdreRetour = null;
            szCatReglePcdt = "";
            bValiderOk = false;
            //Le code catégorie choisi est modifié à la main dans la ligne de la grille dédiée. Auquel cas RtsValideCategori mettre à jour le montant HT déjà saisi avec le nouveau taux de TVA retourné.
            bModificationLibelleOnCell = false;
            bModificationCodeOnCell = false;
            //Pour savoir si l'intitulé du compte doit être obligatoire pour certaines catégories.
            //Par défaut on le met obligatoire, il n'y a que les styles facturation pour la catégorie Entête qui ne le mette pas obligatoire.
            bCompteObligatoire = true;
        }
    }
}
