/*
 * Holds supporting types for product choice. ClsFrmChoixProduit03 wraps FrmChoixProduit03 as a
 * modal dialog: it copies its public inputs onto a new form and reads back gbValiderResFrm and the
 * clsChoixProduit01Frm instance afterwards. ClsSelProd01 is a plain set of boolean selection
 * filters, handed between forms and query building by reference. ClsStruTableProduit01 groups the
 * TableProduits, TableProduitTer and TableProduitAutre records and resets all three together.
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
    public class ClsFrmChoixProduit03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // ******** bases properties
        public ClsChoixProduit01 clsChoixProduit01Frm;
        // Form Principale FrmChoixProduit03
        public bool gbWithProduitNullVpdFrm;
        public bool gbChoixProduitObligatoireVpdFrm;
        // FrmChoixProduit01
        public int? gviChoixLettreMissionVpdFrm;
        public int? gviChoixVerrouProduitVpdFrm;
        // *****
        //  Resultat Frm
        public bool gbValiderResFrm;

        public int? gvlNoEnregPrdVpdFrm;
        public EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        /// <summary>
        /// Passed unchanged to the form before it is shown.
        /// </summary>
        public bool gbOpenCloseDatabaseVpdFrm;
        public BillingDAO.ConstantsTypes.StruArg gStrArg;

        /// <summary>
        /// Shared with the form by reference rather than copied, so any filter changes the form
        /// makes are visible here after the dialog.
        /// </summary>
        public ClsSelProd01 gClsSelProd01VpdFrm = new ClsSelProd01() ;

        public ClsFrmChoixProduit03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            clsChoixProduit01Frm = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
        }

        public DialogResult ShowDialog()
        {
            DialogResult DialogResultMG;
            //******************************************************
            FrmChoixProduit03 frmChoixProduit03 = new FrmChoixProduit03(ArgumentsDAO, ClassesDAO);
            frmChoixProduit03.gStrArg = gStrArg;
            frmChoixProduit03.gbOpenCloseDatabaseVpdFrm = gbOpenCloseDatabaseVpdFrm;
            frmChoixProduit03.gvlNoEnregPrdVpdFrm = gvlNoEnregPrdVpdFrm;
            frmChoixProduit03.gEnumSaisieColumnCodeActiviteVpdFrm = gEnumSaisieColumnCodeActiviteVpdFrm;
            // Form FrmChoixProduit07
            frmChoixProduit03.gClsSelProd01VpdFrm = gClsSelProd01VpdFrm;
            // ******** bases properties
            frmChoixProduit03.clsChoixProduit01Frm = clsChoixProduit01Frm;
            frmChoixProduit03.gbChoixProduitObligatoireVpdFrm = gbChoixProduitObligatoireVpdFrm;
            frmChoixProduit03.gbWithProduitNullVpdFrm = gbWithProduitNullVpdFrm;

            // After the modal dialog closes, the form's product holder and validation flag replace
            // the ones held here.
            DialogResultMG = frmChoixProduit03.ShowDialog();
            clsChoixProduit01Frm = frmChoixProduit03.clsChoixProduit01Frm;
            gbValiderResFrm = frmChoixProduit03.gbValiderResFrm;
            return DialogResultMG;
        }
    }

    /// <summary>
    /// Every field is a plain boolean defaulting to false until set by the caller or a form.
    /// </summary>
    public class ClsSelProd01
    {
        public bool gbSelProdFD;
        public bool gbSelProdTP;
        public bool gbSelProdBU;
        public bool gbSelProdLI;
        public bool gbSelProdFM;
        public bool gbSelProdKM;
        public bool gbSelProdAN;
        public bool gbSelProdFOAC;
        public bool gbSelProdEXFOAC;
        public bool gbSelProdEXTP;
        public bool gbSelProdFAE;
        public bool gbSelProdPACKNAM;
        public bool gbSelProdQUALITATIFNAM;
        public bool gbSelProdECRITURENAM;
        public bool gbSelProdFACTURENAM;
        public bool gbSelProdSITENAM;
        public bool gbSelProdCOEFFQUALITATNAM;
        public bool gbSelProdMODEVALORISATION;
        // ******
        public bool gbSelProdT;
        public bool gbSelProdRC;
        public bool gbSelProdRF;
        //***********************************************************************   FrmChoixProduit07
        //  Condition Facturable
        public bool gbSelFactFO;
        public bool gbSelFactAC;
        public bool gbSelFactACFO;
        public bool gbSelFactCO;
        public bool gbSelFactRC;
        public bool gbSelFactRF;
        public bool gbSelFactPR;
        public bool gbSelFactRA;
        public bool gbSelFactRAFO;
        public bool gbSelFactACBU;
        public bool gbSelFactACLI;
        public bool gbSelFactRABU;
        public bool gbSelFactRALI;
        public bool gbSelFactFD;
        public bool gbSelFactTP;
        public bool gbSelFactBU;
        public bool gbSelFactLI;
        public bool gbSelFactFM;
        public bool gbSelFactKM;
        public bool gbSelFactAN;
        public bool gbSelFactFOAC;
        public bool gbSelFactFAE;
        public bool gbSelFactEXFOAC;
        public bool gbSelFactEXTP;
    }

    /// <summary>
    /// The three record objects are created with the instance and are reset in place by
    /// RazStruTablesPrd, never replaced.
    /// </summary>
    public class ClsStruTableProduit01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }

        // ******** bases properties
        private RazStructTables RazStructTables { get; set; }

        public TableProduits strPrd = new TableProduits();
        public TableProduitTer strPte = new TableProduitTer();
        public TableProduitAutre strPra = new TableProduitAutre();

        public ClsStruTableProduit01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            // ******** bases properties
            RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Resets all three records through RazStructTables. The same objects are kept, so
        /// references held elsewhere see the reset values.
        /// </summary>
        public void RazStruTablesPrd()
        {
            RazStructTables.RazStruTableProduits(strPrd);
            RazStructTables.RazStruTableProduitTer(strPte);
            RazStructTables.RazStruTableProduitAutre(strPra);
        }
    }
}
