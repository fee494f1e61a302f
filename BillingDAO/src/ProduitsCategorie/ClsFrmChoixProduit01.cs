/*
 * Wraps FrmChoixProduit01 as a modal product chooser. The caller fills the public ...VpdFrm
 * fields, and ShowDialog copies them onto a new form and shows it. It then copies back
 * gbOkChoixProdResFrm and the clsChoixProduit01Frm instance holding the chosen product.
 * RazElementsForResultat clears the previous result; because gbOkChoixProdResFrm is also passed
 * into the form, calling it first keeps an old value from being sent in.
 */
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using System.Windows.Forms;
using CalneLia.Billing;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using System.Data.OleDb;
using CalneLia.BillingCore;
using BillingDAO.Tables;

namespace BillingDAO.ProduitsCategorie
{
    public class ClsFrmChoixProduit01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public bool gbChoixProduitObligatoireVpdFrm;
        public bool gbWithProduitNullVpdFrm;

        public int? gvlNoEnregCafVpdFrm;
        public int? gvlNoEnregPrdVpdFrm;
        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;

        /// <summary>
        /// Sent into the form and read back from it after ShowDialog, so it keeps its value until
        /// reset or overwritten by the form.
        /// </summary>
        public bool gbOkChoixProdResFrm;
        // ******** bases properties
        // FrmChoixProduit01
        public int? gviChoixLettreMissionVpdFrm;
        public int? gviChoixVerrouProduitVpdFrm;
        public bool gbCategorieProductionVpdFrm;
        public bool gbLibelleCategorieFamilleDeBaseVpdFrm;
        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01();

        /// <summary>
        /// Handed to the form and read back after the dialog, so this field ends up holding
        /// whatever instance the form finishes with.
        /// </summary>
        public ClsChoixProduit01 clsChoixProduit01Frm;
        public bool gbCloseDatabaseAdoVpdFrm;
        public bool gbOpenDatabaseAdoVpdFrm;

        public ClsFrmChoixProduit01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            clsChoixProduit01Frm = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Clears the chosen product in clsChoixProduit01Frm, the two input record numbers and the
        /// OK flag, ready for a new choice.
        /// </summary>
        public void RazElementsForResultat()
        {
            //******************************************************
            clsChoixProduit01Frm.RazElementsForResultat();
            gvlNoEnregCafVpdFrm = null;
            gvlNoEnregPrdVpdFrm = null;
            gbOkChoixProdResFrm = false;
        }

        public DialogResult ShowDialog()
        {
            DialogResult DialogResultMG;
            //******************************************************
            FrmChoixProduit01 frmChoixProduit01 = new FrmChoixProduit01(ArgumentsDAO, ClassesDAO);
            frmChoixProduit01.gbChoixProduitObligatoireVpdFrm = gbChoixProduitObligatoireVpdFrm;
            frmChoixProduit01.gbWithProduitNullVpdFrm = gbWithProduitNullVpdFrm;

            frmChoixProduit01.gvlNoEnregCafVpdFrm = gvlNoEnregCafVpdFrm;
            frmChoixProduit01.gvlNoEnregPrdVpdFrm = gvlNoEnregPrdVpdFrm;
            frmChoixProduit01.gEnumSaisieColumnCodeActiviteVpdFrm = gEnumSaisieColumnCodeActiviteVpdFrm;
            frmChoixProduit01.gbOkChoixProdResFrm = gbOkChoixProdResFrm;
            // ******** bases properties
            frmChoixProduit01.gviChoixLettreMissionVpdFrm = gviChoixLettreMissionVpdFrm;
            frmChoixProduit01.gviChoixVerrouProduitVpdFrm = gviChoixVerrouProduitVpdFrm;
            frmChoixProduit01.gbCategorieProductionVpdFrm = gbCategorieProductionVpdFrm;
            frmChoixProduit01.gbLibelleCategorieFamilleDeBaseVpdFrm = gbLibelleCategorieFamilleDeBaseVpdFrm;
            frmChoixProduit01.clsChoixProduit01Frm = clsChoixProduit01Frm;
            frmChoixProduit01.gClsSelProd01VpdFrm = gClsSelProd01VpdFrm;
            frmChoixProduit01.gbOpenDatabaseAdoVpdFrm = gbOpenDatabaseAdoVpdFrm;
            frmChoixProduit01.gbCloseDatabaseAdoVpdFrm = gbCloseDatabaseAdoVpdFrm;
            // Modal call; the result fields are read only after the form closes.
            DialogResultMG = frmChoixProduit01.ShowDialog();
            gbOkChoixProdResFrm = frmChoixProduit01.gbOkChoixProdResFrm;
            clsChoixProduit01Frm = frmChoixProduit01.clsChoixProduit01Frm;

            return DialogResultMG;

        }
    }
}
