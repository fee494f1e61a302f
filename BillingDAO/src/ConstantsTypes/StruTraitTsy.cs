using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>Description d'une EnregTsy		
    /// <para>@(#) Description d'une EnregTsy												</para></summary>
    /// <remarks>
    /// Projet AIS										
    /// </remarks>
    public class StruTraitTsy
    {
        #region Fields

        /// int iMoisCourant
        /// <summary>Contient le contenu de m_viMoisCourant</summary>
        public int iMoisCourant;

        /// bool bColl001
        /// <summary>Contient le contenu de m_vblnColl001</summary>
        public bool bColl001;

        /// string szContenuAffLigneStatus
        /// <summary>Contient le contenu de m_vszContenuAffLigneStatus</summary>
        public string szContenuAffLigneStatus;

        /// string vszLibelleMission
        /// <summary>Contient le contenu de m_vszLibelleMission</summary>
        public string vszLibelleMission;

        /// string vszLibelleProduit
        /// <summary>Contient le contenu de m_vszLibelleProduit</summary>
        public string vszLibelleProduit;

        /// string vszLibelleCollabo
        /// <summary>Contient le contenu de m_vszLibelleCollabo</summary>
        public string vszLibelleCollabo;

        /// int lCpteurBis
        /// <summary>Contient le contenu de m_vlCpteurBis</summary>
        public int lCpteurBis;

        /// int lCpteurAff
        /// <summary>Contient le contenu de m_vlCpteurAff</summary>
        public int lCpteurAff;

        /// Recordset rcdTsyOrig
        /// <summary>Contient le contenu de m_rstTsyOrig</summary>
        public Recordset rcdTsyOrig;

        /// StruTpiRupt strTpiRupt
        /// <summary>Contient le contenu de m_rstTpiRupt</summary>
        public StruTpiRupt strTpiRupt;

        /// StruArg strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

        /// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

        /// StruCpteurTsy strCpteurTsy
        /// <summary>Contient le contenu de m_rstCpteurTsy</summary>
        public StruCpteurTsy strCpteurTsy;

        /// StruNameMois strNameMois
        /// <summary>Contient le contenu de m_rstNameMois</summary>
        public StruNameMois strNameMois;

        /// StruCpteurTsy strCpteurTsyJanv
        /// <summary>Contient le contenu de m_rstCpteurTsyJanv</summary>
        public StruCpteurTsy strCpteurTsyJanv;

        /// StruCpteurTsy strCpteurTsyFevr
        /// <summary>Contient le contenu de m_rstCpteurTsyFevr</summary>
        public StruCpteurTsy strCpteurTsyFevr;

        /// StruCpteurTsy strCpteurTsyMars
        /// <summary>Contient le contenu de m_rstCpteurTsyMars</summary>
        public StruCpteurTsy strCpteurTsyMars;

        /// StruCpteurTsy strCpteurTsyAvri
        /// <summary>Contient le contenu de m_rstCpteurTsyAvri</summary>
        public StruCpteurTsy strCpteurTsyAvri;

        /// StruCpteurTsy strCpteurTsyMai
        /// <summary>Contient le contenu de m_rstCpteurTsyMai</summary>
        public StruCpteurTsy strCpteurTsyMai;

        /// StruCpteurTsy strCpteurTsyJuin
        /// <summary>Contient le contenu de m_rstCpteurTsyJuin</summary>
        public StruCpteurTsy strCpteurTsyJuin;

        /// StruCpteurTsy strCpteurTsyJuil
        /// <summary>Contient le contenu de m_rstCpteurTsyJuil</summary>
        public StruCpteurTsy strCpteurTsyJuil;

        /// StruCpteurTsy strCpteurTsyAout
        /// <summary>Contient le contenu de m_rstCpteurTsyAout</summary>
        public StruCpteurTsy strCpteurTsyAout;

        /// StruCpteurTsy strCpteurTsySept
        /// <summary>Contient le contenu de m_rstCpteurTsySept</summary>
        public StruCpteurTsy strCpteurTsySept;

        /// StruCpteurTsy strCpteurTsyOcto
        /// <summary>Contient le contenu de m_rstCpteurTsyOcto</summary>
        public StruCpteurTsy strCpteurTsyOcto;

        /// StruCpteurTsy strCpteurTsyNove
        /// <summary>Contient le contenu de m_rstCpteurTsyNove</summary>
        public StruCpteurTsy strCpteurTsyNove;

        /// StruCpteurTsy strCpteurTsyDece
        /// <summary>Contient le contenu de m_rstCpteurTsyDece</summary>
        public StruCpteurTsy strCpteurTsyDece;

        /// StruRuptTsy strRuptTsy
        /// <summary>Contient le contenu de m_rstRuptTsy</summary>
        public StruRuptTsy strRuptTsy;

        /// StruRcdDest strRcdDestTyd
        public StruRcdDest strRcdDestTyd;

        /// STRU_RCD_DEST strRcdDestTsy
        public StruRcdDest strRcdDestTsy;

        /// int lNoEnregTsy
        /// <summary>Contient le contenu de m_vlNoEnregTsy</summary>
        public int lNoEnregTsy;

        /// int lNoEnregTyd
        /// <summary>Contient le contenu de m_vlNoEnregTyd</summary>
        public int lNoEnregTyd;
        #endregion Fields

        #region Propriétés

        /// <summary>
        /// Kept only so Initialize can hand the same DAO pair to StruArg and to both StruRcdDest
        /// destinations.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// The constructor only stores the DAO references; the twelve monthly counters and the
        /// destinations stay null until Initialize runs.
        /// </summary>
        public StruTraitTsy(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion Propriétés

        /// <summary>
        /// Initialize can be called again to reset a run: it replaces every nested structure with a
        /// fresh instance, so values from an earlier run are dropped rather than carried over.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strCpteurTsy = new StruCpteurTsy();
            strNameMois = new StruNameMois();
            // There is one counter per calendar month from January to December, next to
            // strCpteurTsy; all thirteen are built the same way so each month starts from the same
            // initial state.
            strCpteurTsyJanv = new StruCpteurTsy();
            strCpteurTsyFevr = new StruCpteurTsy();
            strCpteurTsyMars = new StruCpteurTsy();
            strCpteurTsyAvri = new StruCpteurTsy();
            strCpteurTsyMai = new StruCpteurTsy();
            strCpteurTsyJuin = new StruCpteurTsy();
            strCpteurTsyJuil = new StruCpteurTsy();
            strCpteurTsyAout = new StruCpteurTsy();
            strCpteurTsySept = new StruCpteurTsy();
            strCpteurTsyOcto = new StruCpteurTsy();
            strCpteurTsyNove = new StruCpteurTsy();
            strCpteurTsyDece = new StruCpteurTsy();
            strRuptTsy = new StruRuptTsy();
            // This class has two destinations, "tyd" and "tsy", each with its own record number
            // (lNoEnregTyd, lNoEnregTsy); the keys passed to Initialize keep them apart.
            strRcdDestTyd = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTsy = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strTpiRupt = new StruTpiRupt();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strCpteurTsy.Initialize();
            strNameMois.Initialize();
            strCpteurTsyJanv.Initialize();
            strCpteurTsyFevr.Initialize();
            strCpteurTsyMars.Initialize();
            strCpteurTsyAvri.Initialize();
            strCpteurTsyMai.Initialize();
            strCpteurTsyJuin.Initialize();
            strCpteurTsyJuil.Initialize();
            strCpteurTsyAout.Initialize();
            strCpteurTsySept.Initialize();
            strCpteurTsyOcto.Initialize();
            strCpteurTsyNove.Initialize();
            strCpteurTsyDece.Initialize();
            strRuptTsy.Initialize();
            strRcdDestTyd.Initialize("tyd");
            strRcdDestTsy.Initialize("tsy");
            strTpiRupt.Initialize();
            // The source recordset is created empty and is not opened here; it has to be opened
            // before anything reads from it.
            rcdTsyOrig = new RecordsetClass();
        }
    }
}
