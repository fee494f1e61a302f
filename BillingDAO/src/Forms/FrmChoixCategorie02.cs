using BillingDAO.Libraries;
using BillingDAO.ProduitsCategorie;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a category/family, written from its caller ClsChoixCategorie02: the list is the
    /// caller's query (clsChoixCategorie03.szQryCtrlCategorie); the choice gives the code.
    /// </summary>
    public class FrmChoixCategorie02 : FrmChoixListe02
    {
        public FrmChoixCategorie02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'une catégorie", new[] { "cafNomCodeCategorie001", "cafCodeCategorie" }, new[] { "Catégorie" })
        {
        }

        public clsChoixCategorie03 gClsChoixCategorie03Frm;
        public string gszQryForCategoriesVpdFrm;

        public string gvszCodeCategorieResFrm;

        protected override string szQryFrm() => gszQryForCategoriesVpdFrm;

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gvszCodeCategorieResFrm = szChampFrm(oRowArg[1]);
        }
    }
}
