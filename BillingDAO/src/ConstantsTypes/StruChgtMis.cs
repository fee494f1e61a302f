using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>	Pointeurs pour les études CommeAuChanger										</summary>
    /// <remarks>
    /// Projet Billing											</remarks>
    public class StruChgtMis
    {
        #region Fields

        /// Recordset rcdTmi01
        /// <summary>Contient le contenu de m_rstTmi01</summary>
        public Recordset	rcdTmi01;

        /// Recordset rcdTmm01
        /// <summary>Contient le contenu de m_rstTmm01</summary>
        public Recordset	rcdTmm01;

        /// Recordset rcdTpvOrig
        /// <summary>Contient le contenu de m_rstTpvOrig</summary>
        public Recordset	rcdTpvOrig;

        /// string vszEntNewTmi
        /// <summary>Contient le contenu de m_vszEntNewTmi</summary>
        public string vszEntNewTmi;

        /// string vszGrpNewTmi
        /// <summary>Contient le contenu de m_vszGrpNewTmi</summary>
        public string vszGrpNewTmi;

        /// string vszCodeDosNewTmi
        /// <summary>Contient le contenu de m_vszCodeDosNewTmi</summary>
        public string vszCodeDosNewTmi;

		/// STRING vszCodeMisNewTmi
        /// <summary>Contient le contenu de m_vszCodeMisNewTmi</summary>
        public string vszCodeMisNewTmi;

		/// STRING vszLibMisNewTmi
        /// <summary>Contient le contenu de m_vszLibMisNewTmi</summary>
        public string vszLibMisNewTmi;

		/// STRING vszMilNewTmi
        /// <summary>Contient le contenu de m_vszMilNewTmi</summary>
        public string vszMilNewTmi;

		/// STRING vszEntOld
        /// <summary>Contient le contenu de m_vszEntOld</summary>
        public string vszEntOld;

		/// STRING vszGrpOld
        /// <summary>Contient le contenu de m_vszGrpOld</summary>
        public string vszGrpOld;

		/// STRING vszCodeDosOld
        /// <summary>Contient le contenu de m_vszCodeDosOld</summary>
        public string vszCodeDosOld;

		/// STRING vszLibDosOld
        /// <summary>Contient le contenu de m_vszLibDosOld</summary>
        public string vszLibDosOld;

		/// STRING vszCodeMisOld
        /// <summary>Contient le contenu de m_vszCodeMisOld</summary>
        public string vszCodeMisOld;

		/// STRING vszLibMisOld
        /// <summary>Contient le contenu de m_vszLibMisOld</summary>
        public string vszLibMisOld;

		/// STRING vszMilOld
        /// <summary>Contient le contenu de m_vszMilOld</summary>
        public string vszMilOld;

		/// STRING szMessJournal
        /// <summary>Contient le contenu de m_vszMessJournal</summary>
        public string szMessJournal;

		/// INTEGER lNoEnregTmm
        /// <summary>Contient le contenu de m_vlNoEnregTmm</summary>
        public int	lNoEnregTmm;

		/// STRING szCodeAppliChgtMiss
        /// <summary>Contient le contenu de m_vszCodeAppliChgtMiss</summary>
        public string szCodeAppliChgtMiss;

		/// INTEGER iChoixSiMissionExisteDeja
        /// <summary>Contient le contenu de m_viChoixSiMissionExisteDeja</summary>
        public int iChoixSiMissionExisteDeja;

		/// INTEGER iChoixSiMissionNExistePas
        /// <summary>Contient le contenu de m_viChoixSiMissionNExistePas</summary>
        public int iChoixSiMissionNExistePas;

		/// INTEGER iChoixSiChangtEntiteSiFactures
        /// <summary>Contient le contenu de m_viChoixSiChangtEntiteSiFactures</summary>
        public int iChoixSiChangtEntiteSiFactures;

		/// INTEGER iChoixTransfertDataHistorique
        /// <summary>Contient le contenu de m_viChoixTransfertDataHistorique</summary>
        public int iChoixTransfertDataHistorique;

		/// INTEGER iChoixTransfertBudgetsPlannings
        /// <summary>Contient le contenu de m_viChoixTransfertBudgetsPlannings</summary>
        public int iChoixTransfertBudgetsPlannings;

		/// BOOLEAN bOkTrait
        /// <summary>Contient le contenu de m_vblnOkTrait</summary>
        public bool bOkTrait;

		/// BOOLEAN bOkRegle1
        /// <summary>Contient le contenu de m_vblnOkRegle1</summary>
        public bool bOkRegle1;

		/// BOOLEAN bOkRegle2
        /// <summary>Contient le contenu de m_vblnOkRegle2</summary>
        public bool bOkRegle2;

        /// INTEGER% vlNoEnregMisTpv
        /// <summary>Contient le contenu de m_vlNoEnregMisTpv</summary>
        public int? vlNoEnregMisTpv;

        /// STRING szCodeEntite
        /// <summary>Contient le contenu de m_vszCodeEntite</summary>
        public string szCodeEntite;

        /// STRING szCodeDossier
        /// <summary>Contient le contenu de m_vszCodeDossier</summary>
        public string szCodeDossier;

        /// STRING szCodeGroupe
        /// <summary>Contient le contenu de m_vszCodeGroupe</summary>
        public string szCodeGroupe;

        /// BOOLEAN bSuppNewGrp
        /// <summary>Contient le contenu de m_vblnSuppNewGrp</summary>
        public bool bSuppNewGrp;

        /// BOOLEAN bSuppOldGrp
        /// <summary>Contient le contenu de m_vblnSuppOldGrp</summary>
        public bool bSuppOldGrp;

		/// STRING szCodeAppliForErreur
        /// <summary>Contient le contenu de m_vszCodeAppliForErreur</summary>
        public string szCodeAppliForErreur;

		/// STRU_ARG strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

		/// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

		/// STRU_MAINT_SQL strMaintSql
        /// <summary>Contient le contenu de m_rstMaintSql</summary>
        public StruMaintSql strMaintSql;

		/// STRU_RCD_DEST strRcdDestTmg
        /// <summary>Contient le contenu de m_rstRcdDestTmg</summary>
        public StruRcdDest strRcdDestTmg;
        #endregion Fields

		#region Propriétés

        /// <summary>
        /// Both DAO references are used by Initialize and by RensStruFiltrePrcp01 through the
        /// shared ArgumentsDAO filter.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>Constructeur </summary>
	    /// <remarks>
	    /// Projet Billing											</remarks>
        public StruChgtMis(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion Propriétés

        /// <summary>
        /// Unlike the StruCreateDatabase version, this keeps the caller's StruArg by reference,
        /// with no clone.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            var objAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the library may change the shared
            // filter held in ArgumentsDAO, not only the copy returned here.
            strFiltrePrcp01 = objAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Initialize resets only the nested structures and the recordsets; the choice flags, the
        /// Ok flags and the old and new codes keep their previous values.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            // StruMaintSql is the only nested structure here that needs the DAO pair besides
            // StruArg and the destination.
            strMaintSql = new StruMaintSql(ArgumentsDAO, ClassesDAO);
            strRcdDestTmg = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strMaintSql.Initialize();
            // The "tmg" key selects the destination; lNoEnregTmm, with a different suffix, is a
            // separate record number.
            strRcdDestTmg.Initialize("tmg");

            // All three recordsets are created empty and unopened.
            rcdTmi01 = new RecordsetClass();
            rcdTmm01 = new RecordsetClass();
            rcdTpvOrig = new RecordsetClass();
        }
    }
}
