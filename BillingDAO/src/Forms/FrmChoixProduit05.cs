using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.ProduitsCategorie;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a product, written from its caller ClsChoixProduit02: the planned activities
    /// (gszQryFromActivitesPrevuesVpdFrm) are listed first, then the activity library
    /// (gszQryFromBiblioActivitesVpdFrm); the choice gives the product's record number.
    /// </summary>
    public class FrmChoixProduit05 : FrmChoixListe02
    {
        public FrmChoixProduit05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un produit", new[] { "prdCodeProduit", "prdLibelleProduit", "prdNoEnreg" }, new[] { "Code", "Libellé" })
        {
        }

        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01();
        public EnumCodeProduitSaisie gEnumCodeProduitSaisieVpdFrm;
        public bool gbWithProduitNullVpdFrm;
        public bool gbChoixProduitObligatoireVpdFrm;
        public string gszQryFromActivitesPrevuesVpdFrm;
        public string gszQryFromBiblioActivitesVpdFrm;

        public int? gvlNoEnregPrdResFrm;

        protected override bool bChoixObligatoireFrm() => gbChoixProduitObligatoireVpdFrm;

        protected override string szQryFrm() => gszQryFromActivitesPrevuesVpdFrm;

        protected override string[] szQrysFrm() => new[] { gszQryFromActivitesPrevuesVpdFrm, gszQryFromBiblioActivitesVpdFrm };

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gvlNoEnregPrdResFrm = vlChampFrm(oRowArg[2]);
        }
    }
}
