/*
 * Holds StruPortefClient working state in public fields: the vPerPcdte dates, table and record
 * numbers, five StruRcdDest targets, break records, argument and filter records, a StruTpiRuptTab
 * array and application code strings. The constructor only stores ArgumentsDAO and ClassesDAO, so
 * Initialize must run before use to create the nested records, key each StruRcdDest and clear two
 * codes. SetCodeAppliEleFactAndStruArg then takes the caller's StruArg and copies four codes from
 * it. A later Initialize replaces strArg and nulls the Tba and Tbt codes again, while
 * szCodeAppliEleFact and the Trm code keep their values.
 */
using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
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
        /// strArgArg is passed by ref but never reassigned here. Three codes come from its
        /// strArgConst fields, and the Tbt code comes from GetCodeApplicationTbtFrm.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            szCodeAppliEleFact = strArgArg.strArgConst.vszCodeApplicationEleFactFrm;
            vszCodeApplicationForTbt = strArgArg.GetCodeApplicationTbtFrm();
            vszCodeApplicationForTba = strArgArg.strArgConst.vszCodeApplicationTbaFrm;
            vszCodeApplicationForTrm = strArgArg.strArgConst.vszCodeApplicationTmiFrm;
        }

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
            // Each destination gets the lowercase key matching its field suffix: tru, tst, tpi,
            // tcc and trm.
            strRcdDestTru.Initialize("tru");
            strRcdDestTst.Initialize("tst");
            strRcdDestTpi.Initialize("tpi");
            strRcdDestTcc.Initialize("tcc");
            strRcdDestTrm.Initialize("trm");
            strTpiRupt.Initialize();
            JeuCmaOrig = new Recordset();
            // 101 slots, indexes 0 to 100. The entries are left at their default, and
            // lNbFieldsRegrpForTpi is not set here.
            strTpiRuptTabForTpi = new StruTpiRuptTab[101];
            vszCodeApplicationForTba = null;
            vszCodeApplicationForTbt = null;
        }

        /// <summary>
        /// Source table of the record AjouteCpteursPourTpiDataBrutes adds (compared with iNoTable).
        /// The first commit holds no values for these members: they are given distinct values here, above
        /// the ConstantsDAO.ciNoTable* numbers (7 to 43) so that none is taken for one of those tables.
        /// </summary>
        public enum ToiTable
        {
            /// <summary>
            /// Values run one apart from 101 to 137 across 37 members. Because iNoTable is an int,
            /// a comparison needs a cast such as (int)ToiTable.TOI_TABLE_TAC, and outside this
            /// class the enum is written StruPortefClient.ToiTable.
            /// </summary>
            TOI_TABLE_TAC = 101,
            TOI_TABLE_CAP = 102,
            TOI_TABLE_DOP = 103,
            TOI_TABLE_TPI = 104,
            TOI_TABLE_ACT = 105,
            TOI_TABLE_PDVD = 106,
            TOI_TABLE_REG = 107,
            TOI_TABLE_JUR = 108,
            TOI_TABLE_TPI_PDVE_COMMANDE = 109,
            TOI_TABLE_EXA = 110,
            TOI_TABLE_TPI_FMKM_INTERNE = 111,
            TOI_TABLE_TPI_FMKM_EXTERNE = 112,
            TOI_TABLE_TPI_FD_INTERNE = 113,
            TOI_TABLE_TPI_FFO = 114,
            TOI_TABLE_TPI_PAP = 115,
            TOI_TABLE_TPI_PDVE_OTHER = 116,
            TOI_TABLE_TPI_RMI_RECU = 117,
            TOI_TABLE_TPI_RMI_EMIS = 118,
            TOI_TABLE_TPI_PDP_REMISE = 119,
            TOI_TABLE_TPI_PDP_FRAIS = 120,
            TOI_TABLE_TPI_FLM_INTERNE = 121,
            TOI_TABLE_TPI_FLM_FACTURE = 122,
            TOI_TABLE_MMI_TRANSFERT_NB_HEURES = 123,
            TOI_TABLE_MMI_TRANSFERT_FMKM_FANTOME = 124,
            TOI_TABLE_MMI_TRANSFERT_FMKM_EXTERN = 125,
            TOI_TABLE_MMI_TRANSFERT_FD = 126,
            TOI_TABLE_MMI_TRANSFERT_NB_MIN = 127,
            TOI_TABLE_TPI_RFR = 128,
            TOI_TABLE_REG_RFR = 129,
            TOI_TABLE_REG_FRAISJUDICIAIRE = 130,
            TOI_TABLE_REG_DEBOURSLIST = 131,
            TOI_TABLE_REG_FFO = 132,
            TOI_TABLE_REG_PAP = 133,
            TOI_TABLE_REG_PDVE_OTHER = 134,
            TOI_TABLE_REG_PDP_REMISE = 135,
            TOI_TABLE_REG_PDP_FRAIS = 136,
            TOI_TABLE_REG_RMI = 137
        }
    }
}
