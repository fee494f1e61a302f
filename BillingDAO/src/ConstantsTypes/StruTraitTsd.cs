/*
 * Holds the state for a Tsd pass that counts per period: a current month index, previous-period
 * bounds and flag, display counters, and fourteen StruCpteurTsd counters: strCpteurTsd, the twelve
 * fields Janv to Dece, and PerPcdte. The constructor only keeps the DAO objects, and Initialize
 * constructs and initializes each nested structure, including one StruRcdDest each for "tsa" and
 * "tsd" and an empty Tsa origin recordset. iMoisCourant, the previous-period fields and the record
 * numbers are not touched by Initialize.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruTraitTsd
    {
        #region Declaration de variables

        /// <summary>
        /// Set by callers; Initialize leaves it at its current value, zero on a new instance.
        /// </summary>
        public int iMoisCourant;
        public bool bPerPcdte;
        public int lCpteurBis;
        public int lCpteurAff;
        /// <summary>
        /// The previous-period bounds are nullable and stay null until a caller sets them,
        /// alongside bPerPcdte.
        /// </summary>
        public DateTime? vPerPcdteDateDeb;
        public DateTime? vPerPcdteDateFin;

        public ADODB.Recordset rcdOrigTsa;

        public int lNoEnregTsd;
        public int lNoEnregTsa;
        public StruRcdDest strRcdDestTsa;
        public StruRcdDest strRcdDestTsd;
        public StruTpiRupt strTpiRupt;

        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        /// <summary>
        /// strCpteurTsd is a separate counter from the thirteen fields below; Initialize builds and
        /// resets all fourteen the same way.
        /// </summary>
        public StruCpteurTsd strCpteurTsd;
        public StruNameMois strNameMois;

        /// <summary>
        /// One counter for each of the twelve fields Janv to Dece, plus strCpteurTsdPerPcdte; each
        /// is a separate instance, so updating one leaves the others unchanged.
        /// </summary>
        public StruCpteurTsd strCpteurTsdJanv;
        public StruCpteurTsd strCpteurTsdFevr;
        public StruCpteurTsd strCpteurTsdMars;
        public StruCpteurTsd strCpteurTsdAvri;
        public StruCpteurTsd strCpteurTsdMai;
        public StruCpteurTsd strCpteurTsdJuin;
        public StruCpteurTsd strCpteurTsdJuil;
        public StruCpteurTsd strCpteurTsdAout;
        public StruCpteurTsd strCpteurTsdSept;
        public StruCpteurTsd strCpteurTsdOcto;
        public StruCpteurTsd strCpteurTsdNove;
        public StruCpteurTsd strCpteurTsdDece;
        public StruCpteurTsd strCpteurTsdPerPcdte;

        public StruRuptData strRuptData;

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
        /// Stores the DAO objects only; the counters and other structures stay null until
        /// Initialize.
        /// </summary>
        public StruTraitTsd(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Every new counter is initialized right after all the constructions, so calling
        /// Initialize again resets all fourteen counters at once.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strCpteurTsd = new StruCpteurTsd();
            strNameMois = new StruNameMois();
            strCpteurTsdJanv = new StruCpteurTsd();
            strCpteurTsdFevr = new StruCpteurTsd();
            strCpteurTsdMars = new StruCpteurTsd();
            strCpteurTsdAvri = new StruCpteurTsd();
            strCpteurTsdMai = new StruCpteurTsd();
            strCpteurTsdJuin = new StruCpteurTsd();
            strCpteurTsdJuil = new StruCpteurTsd();
            strCpteurTsdAout = new StruCpteurTsd();
            strCpteurTsdSept = new StruCpteurTsd();
            strCpteurTsdOcto = new StruCpteurTsd();
            strCpteurTsdNove = new StruCpteurTsd();
            strCpteurTsdDece = new StruCpteurTsd();
            strCpteurTsdPerPcdte = new StruCpteurTsd();
            strRuptData = new StruRuptData();
            strRcdDestTsa = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTsd = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strTpiRupt = new StruTpiRupt();
            
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strCpteurTsd.Initialize();
            strNameMois.Initialize();
            strCpteurTsdJanv.Initialize();
            strCpteurTsdFevr.Initialize();
            strCpteurTsdMars.Initialize();
            strCpteurTsdAvri.Initialize();
            strCpteurTsdMai.Initialize();
            strCpteurTsdJuin.Initialize();
            strCpteurTsdJuil.Initialize();
            strCpteurTsdAout.Initialize();
            strCpteurTsdSept.Initialize();
            strCpteurTsdOcto.Initialize();
            strCpteurTsdNove.Initialize();
            strCpteurTsdDece.Initialize();
            strCpteurTsdPerPcdte.Initialize();
            strRuptData.Initialize();
            // Each StruRcdDest gets the code matching its field name, "tsa" or "tsd".
            strRcdDestTsa.Initialize("tsa");
            strRcdDestTsd.Initialize("tsd");
            strTpiRupt.Initialize();
            // Created last as a new empty recordset; it is not opened here.
            rcdOrigTsa  = new ADODB.Recordset();
        }
    }
}
