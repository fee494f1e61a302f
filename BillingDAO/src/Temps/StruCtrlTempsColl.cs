/*
 * Holds the working state for checking one collaborator's time records: counters, date bounds and
 * flags, record objects for several tables, file and directory paths, a recordset, a database
 * helper and a filter structure. The constructor builds every helper object from the shared
 * ArgumentsDAO and ClassesDAO, so each instance starts with its own recordset, table records and
 * argument structure. RensStruFiltrePrcp01 later swaps in a caller's argument structure and
 * refills the filter from the shared arguments.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;
using System;
using System.Data.Odbc;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.Temps
{
    public class StruCtrlTempsColl
    {
        /// <summary>
        /// Kept so that later calls, such as RensStruFiltrePrcp01, can reach the shared arguments
        /// passed to the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public int lNoEnregTcr { get; set; }
        public string szPathBaseCollabo { get; set; }
        public bool bAddInTcrForCurrentColl { get; set; }

        public DateTime? vDateDebMonth { get; set; }
        public DateTime? vDateFinMonth { get; set; }
        public Recordset rcdColl { get; set; }
        public GererBaseDonneeSqlADODB gererBaseDonneeSqlConnDestTcr { get; set; }
        /// <summary>
        /// Declared as a public field, unlike the other members, which are auto-properties.
        /// </summary>
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        /// <summary>
        /// The members suffixed Avant, from here to lNbreLignesFDEnvoyeesAvant, have the same shape
        /// as the Apres group below: an existence flag, sent and not-sent flags, a date range, hour
        /// totals and line counts.
        /// </summary>
        public bool bExisteTempsAvant { get; set; }

        public bool bHeuresNonEnvoyeesAvant { get; set; }
        public bool bHeuresEnvoyeesAvant { get; set; }
        public DateTime? vDateMinTpsEnvoyesNonEnvoyesAvant { get; set; }
        public DateTime? vDateMaxTpsEnvoyesNonEnvoyesAvant { get; set; }
        public double lfNbreHeuresNonEnvoyesAvant { get; set; }
        public double lfNbreHeuresEnvoyesAvant { get; set; }
        public int lNbreLignesNonEnvoyeesAvant { get; set; }
        public int lNbreLignesEnvoyeesAvant { get; set; }
        public int lNbreLignesFDNonEnvoyeesAvant { get; set; }
        public int lNbreLignesFDEnvoyeesAvant { get; set; }

        public bool bExisteTempsApres { get; set; }

        public bool bHeuresNonEnvoyeesApres { get; set; }
        public bool bHeuresEnvoyeesApres { get; set; }
        public DateTime? vDateMinTpsEnvoyesNonEnvoyesApres { get; set; }
        public DateTime? vDateMaxTpsEnvoyesNonEnvoyesApres { get; set; }
        public double lfNbreHeuresNonEnvoyesApres { get; set; }
        public double lfNbreHeuresEnvoyesApres { get; set; }
        public int lNbreLignesNonEnvoyeesApres { get; set; }
        public int lNbreLignesEnvoyeesApres { get; set; }
        public int lNbreLignesFDNonEnvoyeesApres { get; set; }
        public int lNbreLignesFDEnvoyeesApres { get; set; }

        public StruOpenGiTempsMdbDAO strOpenGiTempsMdbDAO { get; set; }

        public StruArg strArg { get; set; }
        public TableCollaborateurs strCol { get; set; }
        public TableDossiers strDos { get; set; }
        public TableProdJustificatifFM strPrj { get; set; }
        public TableImageGI strImg { get; set; }
        public TableProduction strPro { get; set; }
        public string szPathBaseCollaboDoc { get; set; }
        public string szPathBaseCollaboDocGuid { get; set; }
        public string szPathFileNameCompact { get; set; }

        public bool bHeuresNonEnvoyeesCurrent { get; set; }
        public bool bHeuresEnvoyeesCurrent { get; set; }

        public DateTime? vDateCreate { get; set; }
        public DateTime? vDateAccess { get; set; }
        public DateTime? vDateModify { get; set; }

        public bool bLectureDate { get; set; }

        public string szPathBaseEntite { get; set; }
        public bool bSupprRepertoirePossible { get; set; }
        public bool bTraiterRepertoireGuidPossible { get; set; }

        public string szNameDirectoryCollaboDocGuid { get; set; }
        public string szPathFileNameImage { get; set; }

        public bool bSupprFilePossible { get; set; }

        public bool bAddEnregInErreur { get; set; }

        public void Initialize()
        {

        }

        //----------------------------------------------------------------------------------------------------------
        public StruCtrlTempsColl(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The connection helper gets the same argument and class objects as this instance, so
            // both work from one shared configuration.
            gererBaseDonneeSqlConnDestTcr = new GererBaseDonneeSqlADODB(myArgumentsDAO, myClassesDAO);

            strCol = new TableCollaborateurs();
            strDos = new TableDossiers();
            strPrj = new TableProdJustificatifFM();
            strImg = new TableImageGI();
            strPro = new TableProduction();

            // Starts as true and lNoEnregTcr starts at zero, so a fresh instance has these values
            // before any processing changes them.
            bAddEnregInErreur = true;
            lNoEnregTcr = 0;

            // A new, unopened ADODB recordset, so rcdColl is never null after construction.
            rcdColl = new RecordsetClass();

            strOpenGiTempsMdbDAO = new StruOpenGiTempsMdbDAO(ArgumentsDAO, ClassesDAO);

            // Initialize runs only after the object exists; the same create-then-initialize order
            // is used for strArg below.
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();

            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArg.Initialize();
        }

        /// <summary>
        /// Remplir la stucture ConstantsTypes.StruFiltrePrcp01
        /// </summary>
        /// <param name="strArgArg"></param>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            // The filter library is built from the ODBC data held in the shared arguments.
            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Replaces the StruArg built in the constructor with the caller's instance, so both
            // now point to the same object.
            strArg = strArgArg;

            // Passing the shared filter by ref lets the library change
            // ArgumentsDAO.strFiltrePrcp01 in place. Its return value then overwrites this
            // instance's own filter.
            strFiltrePrcp01 = appliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
    }

}
