using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>Initialisation des paramètres de la étructure strTstRecMiss					</summary>
    /// <remarks>
    /// Projet AIS											</remarks>	
    public class StruTstRecMiss
    {
        #region Fields

        /// Recordset rcdTmi01
        /// <summary>Contient le contenu de m_rstTmi01</summary>
        public Recordset	rcdTmi01;

        /// Recordset rcdReg01
        /// <summary>Contient le contenu de m_rstReg01</summary>
        public Recordset	rcdReg01;

        /// int lNoMillSvt
        /// <summary>Contient le contenu de m_vlNoMillSvt</summary>
        public int lNoMillSvt;

        /// string szCodeMillSvt
        /// <summary>Contient le contenu de m_vszCodeMillSvt</summary>
        public string		szCodeMillSvt;

        /// int lNoEnregTrm
        /// <summary>Contient le contenu de m_vlNoEnregTrm</summary>
        public int		lNoEnregTrm;

        /// int lCpteurMisMax
        /// <summary>Contient le contenu de m_vlCpteurMisMax</summary>
        public int lCpteurMisMax;

        /// int lCpteurMis
        /// <summary>Contient le contenu de m_vlCpteurMis</summary>
        public int lCpteurMis;

        /// int lCpteurRegles
        /// <summary>Contient le contenu de m_vlCpteurRegles</summary>
        public int lCpteurRegles;

        /// int lCpteurAutre
        /// <summary>Contient le contenu de m_vlCpteurAutre</summary>
        public int lCpteurAutre;

        /// DateTime vDateDebMois
        /// <summary>Contient le contenu de m_vDateDebMois</summary>
        public DateTime? vDateDebMois;

        /// DateTime vDateFinMois
        /// <summary>Contient le contenu de m_vDateFinMois</summary>
        public DateTime?  vDateFinMois;

        /// int? vlNbreMoisApresDateFinMissionFrm
        /// <summary>Contient le contenu de m_vlNbreMoisApresDateFinMissionFrm</summary>
        public int? vlNbreMoisApresDateFinMissionFrm;

        /// int vlNbreMoisAvantDateDebutMissionFrm
        /// <summary>Contient le contenu de m_vlNbreMoisAvantDateDebutMissionFrm</summary>
        public int? vlNbreMoisAvantDateDebutMissionFrm;

        /// bool bCorrigerDatesBudgetsFrm
        /// <summary>Contient le contenu de m_blnCorrigerDatesBudgetsFrm</summary>
        public bool bCorrigerDatesBudgetsFrm;

        /// int? vlDureeMaxPeriodeMissionFrm
        /// <summary>Contient le contenu de m_vlDureeMaxPeriodeMissionFrm</summary>
        public int? vlDureeMaxPeriodeMissionFrm;

        /// int? vlDateDebMissNbreAnneesMaxAvantMillFrm
        /// <summary>Contient le contenu de m_vlDateDebMissNbreAnneesMaxAvantMillFrm</summary>
        public int? vlDateDebMissNbreAnneesMaxAvantMillFrm;

        /// int? vlDateFinMissNbreAnneesMaxApresMillFrm
        /// <summary>Contient le contenu de m_vlDateFinMissNbreAnneesMaxApresMillFrm</summary>
        public int? vlDateFinMissNbreAnneesMaxApresMillFrm;

        /// bool bCorrigerDatesMissionFrm
        /// <summary>Contient le contenu de m_blnCorrigerDatesMissionFrm</summary>
        public bool bCorrigerDatesMissionFrm;

        /// STRU_RCD_DEST strRcdDestTrm
        /// <summary>Contient le contenu de m_rstRcdDestTrm</summary>
        public StruRcdDest strRcdDestTrm;

        /// STRU_ARG strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

        /// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

        /// STRU_MISS_ALL_FIELDS strMissAllFields
        /// <summary>Contient le contenu de m_rstMissAllFields</summary>
        public StruMissAllFields strMissAllFields;

        /// string vszCodeApplicationForTrmTmi
        /// <summary>Contient le contenu de m_vszCodeApplicationForTrmTmi</summary>
        public string vszCodeApplicationForTrmTmi;
        #endregion Fields

        #region Propriétés

        /// <summary>
        /// Both DAO references are needed by Initialize and by RensStruFiltrePrcp01, which reads
        /// the ODBC copy settings and the shared filter from ArgumentsDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>Constructeur </summary>
	    /// <remarks>
	    /// Projet Billing											</remarks>
        public StruTstRecMiss(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion Propriétés

        /// <summary>Mettre à jour les champs szCodeappliElementFacturableFrm et strMissAllFields.strStru.szCodeAppliSecteursActivitesFrm de struCtrlDon	
	    /// sous Form avec la  champ de l'argument fourni en entrée											</summary>
	    /// <param name="strArgArg"></param>
        public void SetCodeAppliEleFactAndStruArg(StruArg strArgArg)
        {
            // The caller's StruArg is stored by reference, not copied, so later changes made by
            // the caller show up here.
            strArg = strArgArg;
            // Only the application code for the Trm/Tmi checks is copied out of the argument's
            // constants.
            vszCodeApplicationForTrmTmi =(strArgArg.strArgConst.vszCodeApplicationTmiFrm);
        }

        /// <summary>
        /// Despite the ref, strArgArg is never reassigned; only the reference is kept.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            var objAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter is built from ArgumentsDAO.strFiltrePrcp01, passed by ref, so the library
            // can change the shared filter held by ArgumentsDAO as well as return the copy stored
            // here.
            strFiltrePrcp01 = objAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Initialize replaces strArg; any argument set earlier through
        /// SetCodeAppliEleFactAndStruArg has to be set again afterwards.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strMissAllFields = new StruMissAllFields();
            strRcdDestTrm = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strMissAllFields.Initialize();
            // The "trm" key selects the destination whose record number is lNoEnregTrm.
            strRcdDestTrm.Initialize("trm");

            // Both recordsets are created empty and unopened.
            rcdTmi01 = new RecordsetClass();
            rcdReg01 = new RecordsetClass();
        }
    }
}
