/*
 * Holds the state for a Tst pass: the current month, a list of grouping field names with its
 * count, main and previous-period date bounds, Tst and Tsc record numbers, break structures and a
 * Tsc origin recordset. The constructor creates the grouping list, and Initialize rebuilds the
 * other nested structures, with one StruRcdDest each for "tst" and "tsc".
 * SetCodeAppliEleFactAndStruArg swaps in the caller's StruArg and reads the Tbt application code
 * from it, so it belongs after Initialize, which would otherwise replace strArg.
 */
using System;
using System.Collections.Generic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruTraitTst
    {
        #region Declaration de variables

        public int iMoisCourant;

        /// <summary>
        /// Created once in the constructor and never cleared by Initialize, so names added earlier
        /// stay in the list.
        /// </summary>
        public List<string> szTabFieldsRegrp;
        /// <summary>
        /// Kept apart from the list, so it does not follow szTabFieldsRegrp.Count unless callers
        /// keep the two in step.
        /// </summary>
        public int lNbFieldsRegrp;

        public DateTime? vDateDeb;
        public DateTime? vDateFin;
        public DateTime? vPerPcdteDateDeb;
        public DateTime? vPerPcdteDateFin;
        public ADODB.Recordset rcdTscOrig;
        public StruTpiRupt strTpiRupt;
        public StruRcdDest strRcdDestTst;
        public StruRcdDest strRcdDestTsc;

        public StruRuptTsc strRuptTsc;
        public StruRuptTst strRuptTst;

        public int lNoEnregTst;
        public int lNoEnregTsc;

        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        public StruNameMois strNameMois;

        public string vszCodeApplicationForTbt;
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
        /// Also creates the grouping list here, so it exists even before Initialize.
        /// </summary>
        public StruTraitTst(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            szTabFieldsRegrp = new List<string>();
        }

        /// <summary>
        /// Rebuilds every nested structure but not szTabFieldsRegrp, the dates or the record
        /// numbers.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strNameMois = new StruNameMois();
            strRcdDestTst = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTsc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strTpiRupt = new StruTpiRupt();
            strRuptTsc = new StruRuptTsc() ;
            strRuptTst = new StruRuptTst() ;

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strNameMois.Initialize();
            // Each StruRcdDest gets the code matching its field name, "tst" or "tsc".
            strRcdDestTst.Initialize("tst");
            strRcdDestTsc.Initialize("tsc");
            strTpiRupt.Initialize();
            strRuptTsc.Initialize();
            strRuptTst.Initialize();
            rcdTscOrig = new ADODB.Recordset();
        }

        /// <summary>
        /// strArgArg is taken by ref, but only its value is copied into strArg, and the Tbt
        /// application code is read from that same argument.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            vszCodeApplicationForTbt = strArgArg.GetCodeApplicationTbtFrm();
        }

    }
}
