/*
 * Gathers the state of one MP100 run in public fields that callers read and write directly: the
 * Frm values, file numbers and paths, counters, flags, three ADO recordsets and nested argument,
 * RIB, filter, StruDecimalisation and table records. The constructor keeps only the ArgumentsDAO
 * and ClassesDAO references, so everything else stays at its default until Initialize builds the
 * nested records and recordsets. SetCodePaysAndDecimalesForMonnaie then lets the shared library
 * fill strDecimalisation through a ref argument. If it ran before Initialize, its result would be
 * overwritten, because Initialize assigns a new strDecimalisation.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruMP100
    {
        /// <summary>
        /// Kept from the constructor: both are passed to the StruArg built in Initialize, and
        /// ClassesDAO.Library serves SetCodePaysAndDecimalesForMonnaie.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public string vszCodeEntiteFrm;
        public string vszNameFileTempoFrm;
        public string vszPathFileNameTestMP100Frm;
        public int? vlJJ_DatePeriodeFinFrm;
        public int? vlMM_DatePeriodeFinFrm;
        public int? vlAAAA_DatePeriodeFinFrm;
        public Recordset rcdDossierADO;
        public Recordset rcdTestADO;
        public Recordset rcdTimADO;
        public int iNumFileNbClientsTxt;
        public int iNumFileTempoTxt;
        public bool bCompteOk;
        public bool bRIBOk;
        public string szCompteCollectif;
        public string szPathFileNameTempoTiers;
        public string szPathFileNameTempoFactures;
        public string szPathFileNameTempoCabinet;
        public string szLigVsi;
        public int lNbreLignesEcritesMP100;
        public double lfNoVersionMP100;
        public System.DateTime? vDatePeriodeFin;
        public bool bCptAuxiliaire;
        public bool bCptCollectif;
        public int lTailleCptExercice;
        public StruArg strArg;
        /// <summary>
        /// Two distinct StruRIBMP100 instances, Dos and Dod, each created and initialized on its
        /// own in Initialize.
        /// </summary>
        public StruRIBMP100 struRIBMP100Dos;
        public StruRIBMP100 struRIBMP100Dod;
        public StruUnEltLignePrelev2 strUnEltLignePrelev2;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public TableFactures strFac;
        public TableDossierSuppl strDop;
        public TableCollaborateurs strCol;
        public TableMissions strFirstMis;
        public TableMissionAutre strFirstMia;
        public TableMissionCode strFirstMic;
        public TableMissionMillesime strFirstMim;
        public TableDossierCompteClient strDcc;
        public StruDecimalisation strDecimalisation;

        public StruMP100(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void SetCodePaysAndDecimalesForMonnaie()
        {
            // ref passes the field itself, so whatever the library assigns or changes in
            // strDecimalisation lands in this object.
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }

        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            struRIBMP100Dos = new StruRIBMP100();
            struRIBMP100Dod = new StruRIBMP100();
            strUnEltLignePrelev2 = new StruUnEltLignePrelev2();
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strDecimalisation = new StruDecimalisation();
            strFac = new TableFactures();
            strDop = new TableDossierSuppl();
            strCol = new TableCollaborateurs();
            strFirstMis = new TableMissions();
            strFirstMia = new TableMissionAutre();
            strFirstMic = new TableMissionCode();
            strFirstMim = new TableMissionMillesime();
            strDcc = new TableDossierCompteClient();

            // Second pass: only the Stru records get an Initialize call, while the Table objects
            // stay as their constructors left them.
            strArg.Initialize();
            struRIBMP100Dos.Initialize();
            struRIBMP100Dod.Initialize();
            strUnEltLignePrelev2.Initialize();
            strFiltrePrcp01.Initialize();
            strDecimalisation.Initialize();
            // These are new, unopened ADO Recordset objects, and they must be opened before any
            // read.
            rcdDossierADO = new Recordset();
            rcdTestADO = new Recordset();
            rcdTimADO = new Recordset();
        }
    }
}
