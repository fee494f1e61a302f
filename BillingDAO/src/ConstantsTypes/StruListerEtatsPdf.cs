/*
 * Holds the state for listing per-invoice PDF reports: an invoice recordset, a filter, row objects
 * for records, invoices, groups and missions, a list of per-invoice PDF entries, month bounds and
 * paths. The constructor creates the empty entry list, and Initialize recreates the argument,
 * filter, "ter" destination, table rows and recordset. RensStruFiltrePrcp01 then replaces strArg
 * and strFiltrePrcp01. Calling Initialize afterwards would discard that filter.
 */
using ADODB;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruListerEtatsPdf
    {
        #region Attributes
        #endregion Attributes

        #region Constructors
        public StruListerEtatsPdf(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Initialize does not recreate this list, so its entries survive a re-initialization.
            struTabStruOneFactEtatPdf = new List<StruOneFactEtatPdf>();
        }
        #endregion Constructors

        #region Properties
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        public ADODB.Recordset rcdFacADO;
        #endregion Properties

        #region IsProperties
        #endregion IsProperties

        #region Fields
        public string szPathOrig;

        public int lNoEnregTer;

        /// <summary>
        /// Both month bounds are nullable and are not set by this class. They stay null until a
        /// caller assigns them.
        /// </summary>
        public DateTime? vFinMoisCourant;

        public DateTime? vDebutMoisCourant;

        public StruListFiles strListFiles;

        public List<StruOneFactEtatPdf> struTabStruOneFactEtatPdf;

        public StruRcdDest strRcdDestTer;

        public StruArg strArg;

        public StruFiltrePrcp01 strFiltrePrcp01;

        public TableDossiers strDos;
        public TableFactures strFac;
        public TableGroupes strGrpFac;
        public TableGroupeAutre strGraFac;
        public TableMissions strFirstMis;
        public TableMissionAutre strFirstMia;
        public TableMissionCode strFirstMic;
        public TableMissionMillesime strFirstMim;

        public string szPathPdf;
        public string szNamePdf;
        public string szPathFileNamePdf;
        #endregion Fields

        #region Methods
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            // The caller's StruArg is stored in place of the one Initialize built.
            strArg = strArgArg;

            AppliFiltrePrcp01 myAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the library call can change the
            // shared filter as well as return the one kept here.
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRcdDestTer = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strDos = new TableDossiers();
            strFac = new TableFactures();
            strGrpFac = new TableGroupes();
            strGraFac = new TableGroupeAutre();
            strFirstMis = new TableMissions();
            strFirstMia = new TableMissionAutre();
            strFirstMic = new TableMissionCode();
            strFirstMim = new TableMissionMillesime();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            // The destination is initialized with the key "ter".
            strRcdDestTer.Initialize("ter");

            this.rcdFacADO = new ADODB.Recordset();
        }
        #endregion Methods
    }
}
