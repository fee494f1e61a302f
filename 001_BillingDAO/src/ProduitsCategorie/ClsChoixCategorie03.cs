using BillingDAO.ConstantsTypes;

namespace BillingDAO.ProduitsCategorie
{
    /// <summary>
    /// What the category picker is given before it opens: which categories it offers, how they
    /// are sorted and typed, and the category to start from.
    /// </summary>
    public class ClsChoixCategorie03
    {
        public EnumOrderByChoixCategorieFamille gEnumOrderByChoixCategorieFamilleVpdFrm;
        public EnumCodeCategorieFamilleSaisie gEnumCodeCategorieFamilleSaisieVpdFrm;
        public EnumChoixCategorieFamille gEnumChoixCategorieFamilleVpdFrm;
        public bool gbWithCategorieNullVpdFrm;
        public bool gbLibelleDeBaseVpdFrm;
        public bool gbFactActPrevActivationVpdFrm;
        public bool gbReglesACRABULIActivationVpdFrm;
        public bool gbCategorieObligatoireVpdFrm;
        public string gszCodeCategorieVpdFrm;

        public void RazElementsForResultat()
        {
            gEnumOrderByChoixCategorieFamilleVpdFrm = default(EnumOrderByChoixCategorieFamille);
            gEnumCodeCategorieFamilleSaisieVpdFrm = default(EnumCodeCategorieFamilleSaisie);
            gEnumChoixCategorieFamilleVpdFrm = default(EnumChoixCategorieFamille);
            gbWithCategorieNullVpdFrm = false;
            gbLibelleDeBaseVpdFrm = false;
            gbFactActPrevActivationVpdFrm = false;
            gbReglesACRABULIActivationVpdFrm = false;
            gbCategorieObligatoireVpdFrm = false;
            gszCodeCategorieVpdFrm = null;
        }
    }
}
