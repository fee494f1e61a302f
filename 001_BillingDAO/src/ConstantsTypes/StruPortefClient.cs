using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// State for client portfolio reporting. It holds the destination recordsets for each temporary
    /// table and the break-level settings.
    /// </summary>
    public class StruPortefClient
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public DateTime? vPerPcdteDateDeb;
        public DateTime? vPerPcdteDateFin;
        public bool bPeriodePrecedenteTpi;
        public int iNoTable;
        public int lCpteurBis;
        public int lNoEnregTpi;
        public int lNoEnregTru;
        public int lNoEnregTst;
        public Recordset JeuCmaOrig;
        public StruTpiRupt strTpiRupt;
        public StruRcdDest strRcdDestTru;
        public StruRcdDest strRcdDestTst;
        public StruRcdDest strRcdDestTpi;
        public StruRcdDest strRcdDestTcc;
        public StruRcdDest strRcdDestTrm;
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruRuptData strRuptData;
        public StruNameMois strNameMois;
        public StruTpiRuptTab[] strTpiRuptTabForTpi;
        public int lNbFieldsRegrpForTpi;
        public string vszCodeApplicationForTba;
        public string vszCodeApplicationForTbt;
        public string szCodeAppliEleFact;
        public string vszCodeApplicationForTrm;

        public StruPortefClient(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Copies the application codes from the argument constants. Unlike Initialize, it keeps
        /// the caller's strArg rather than a new one.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            szCodeAppliEleFact = strArgArg.strArgConst.vszCodeApplicationEleFactFrm;
            vszCodeApplicationForTbt = strArgArg.GetCodeApplicationTbtFrm();
            vszCodeApplicationForTba = strArgArg.strArgConst.vszCodeApplicationTbaFrm;
            vszCodeApplicationForTrm = strArgArg.strArgConst.vszCodeApplicationTmiFrm;
        }

        /// <summary>
        /// The two-letter and three-letter codes passed to each destination name its table, so each
        /// holder is bound to a different table.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRuptData = new StruRuptData();
            strNameMois = new StruNameMois();
            strRcdDestTru = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTst = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTpi = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTcc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTrm = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strTpiRupt = new StruTpiRupt();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRuptData.Initialize();
            strNameMois.Initialize();
            strRcdDestTru.Initialize("tru");
            strRcdDestTst.Initialize("tst");
            strRcdDestTpi.Initialize("tpi");
            strRcdDestTcc.Initialize("tcc");
            strRcdDestTrm.Initialize("trm");
            strTpiRupt.Initialize();
            JeuCmaOrig = new Recordset();
            // Allocates 101 slots, indexes 0 to 100. The elements are not created, so each must be
            // set before its members are used.
            strTpiRuptTabForTpi = new StruTpiRuptTab[101];
            // Cleared so that stale codes from an earlier SetCodeAppliEleFactAndStruArg are not
            // kept. The Eleft and Trm codes are not reset.
            vszCodeApplicationForTba = null;
            vszCodeApplicationForTbt = null;
        }
    }
}
