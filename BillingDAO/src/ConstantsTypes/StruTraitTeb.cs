/*
 * Holds the state for a Teb pass: dossier and mission codes, invoice-line amounts, the update
 * counters, a break-control structure and an origin recordset, with one StruRcdDest each for "teb"
 * and "tbg". The constructor only keeps the DAO objects; Initialize then builds and initializes
 * the nested structures, and leaves the scalar fields as they are.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ConstantsTypes
{
    public class StruTraitTeb
    {
        #region Declaration de variables

        public string szNameRptFrm;   

        public bool bDeb;
        public bool bDataDossierTeb;

        public string vszCodeDossier;
        public string vszCodeMission;

        public int? vlNoEnregLigFac;

        /// <summary>
        /// The invoice, total price, gap and updated amounts are nullable, so null means not yet
        /// set, as opposed to zero.
        /// </summary>
        public double? vlfMontantFac;
        public double? vlfMontantPxTot;
        public double? vlfMontantEcartUpdate;
        public double? vlfMontantFacUpdate;

        public StruRuptBclePro strRuptBclePro;

        public ADODB.Recordset rcdCmaTebOrig;

        public int lNoEnregTebUpdate;

        public StruRcdDest strRcdDestTeb;
        public StruRcdDest strRcdDestTbg;
        /// <summary>
        /// Not reset by Initialize; they start at zero only on a new instance.
        /// </summary>
        public int lNoEnregTeb;
        public int lNoEnregTbg;

        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Les arguments passés en paramètre de la DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Les class de la DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        /// <summary>
        /// Leaves every nested structure null until Initialize is called.
        /// </summary>
        public StruTraitTeb(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strRcdDestTeb = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbg = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRuptBclePro = new StruRuptBclePro();
                
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            // Each StruRcdDest gets the code matching its field name, "teb" or "tbg".
            strRcdDestTeb.Initialize("teb");
            strRcdDestTbg.Initialize("tbg");
            strRuptBclePro.Initialize();
            // Created last as a new empty recordset; it is not opened here.
            rcdCmaTebOrig = new ADODB.Recordset();
        }
    }
}
