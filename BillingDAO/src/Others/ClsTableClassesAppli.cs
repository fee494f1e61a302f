/*
 * Keeps one row of the class-file table in memory as public fields, one per "cla…" column, and
 * fills them from either an ADODB recordset or an ADO.NET ClsForDataCombo wrapper. The constructor
 * stores the two DAO helpers and then clears every field to null, so a new instance holds no row
 * data until one of the two loaders runs. Both loaders read the same column names into the same
 * fields. The ADODB path reads through ClassesDAO.LibraryBdd, while the ADO.NET path asks the
 * wrapper directly. RazStruTableClassesAppli clears the row so the instance can be reused, and
 * Clone returns a shallow copy that shares the DAO helpers.
 */
using BillingDAO.Libraries;
using System;

namespace BillingDAO.Others
{
    /// <summary>
    /// The fields are public and nothing checks them, so callers read and write them directly.
    /// After loading, nothing here keeps the fields consistent with each other or with the database
    /// row they came from.
    /// </summary>
    public class ClsTableClassesAppli
    {
        /// <summary>
        /// Each field mirrors the column named by dropping its prefix (vl, vi or vsz) and
        /// lowercasing the first letter: vlClaNoEnreg is read from "claNoEnreg" and viClaAppliPaye
        /// from "claAppliPaye". A new column needs four edits: a field here, an assignment in both
        /// loaders and a line in the reset. If one is missed, that path leaves the field null or
        /// stale.
        /// </summary>
        public Nullable<int> vlClaNoEnreg;
        /// <summary>
        /// These four text columns, and vszClaCategorieClassFile at the end, are the only fields
        /// read through the string helpers. Every other field is an int? read through the integer
        /// helpers.
        /// </summary>
        public string vszClaCodeClassFile;
        public string vszClaNomClassFile;
        public string vszClaRepertoireClassFile;
        public string vszClaDestinationSauvegarde;
        /// <summary>
        /// The four version columns come in the order Client, PlusUn, Dev, Parc. The patch groups
        /// below use the order Dev, PlusUn, Client, Parc, so these columns cannot be paired with
        /// those by position.
        /// </summary>
        public Nullable<int> viClaVersionClient;
        public Nullable<int> viClaVersionPlusUn;
        public Nullable<int> viClaVersionDev;
        public Nullable<int> viClaVersionParc;
        /// <summary>
        /// The vi fields are int? just like the vl fields, and both loaders read them with the same
        /// integer helpers, so the prefix does not change how a value is loaded. Because the type
        /// can hold null as well as any int, callers should check HasValue before comparing or
        /// using .Value.
        /// </summary>
        public Nullable<int> viClaInclureDansPatchDev;
        public Nullable<int> viClaInclureDansPatchPlusUn;
        public Nullable<int> viClaInclureDansPatchClient;
        public Nullable<int> viClaInclureDansPatchParc;
        /// <summary>
        /// The four "SansTestDate" patch columns follow the same Dev, PlusUn, Client, Parc order as
        /// the "InclureDansPatch" columns just above.
        /// </summary>
        public Nullable<int> viClaPatchDevSansTestDate;
        public Nullable<int> viClaPatchPlusUnSansTestDate;
        public Nullable<int> viClaPatchClientSansTestDate;
        public Nullable<int> viClaPatchParcSansTestDate;
        /// <summary>
        /// There are six copy columns here: three whose names start with PathFile and three with
        /// Dev. Each set goes to PlusUn, Parc and Client in that order.
        /// </summary>
        public Nullable<int> viClaCopyPathFileVersVersionPlusUnSansTestDate;
        public Nullable<int> viClaCopyPathFileVersVersionParcSansTestDate;
        public Nullable<int> viClaCopyPathFileVersVersionClientSansTestDate;
        public Nullable<int> viClaCopyDevVersVersionPlusUnSansTestDate;
        public Nullable<int> viClaCopyDevVersVersionParcSansTestDate;
        public Nullable<int> viClaCopyDevVersVersionClientSansTestDate;
        /// <summary>
        /// claRechInSubDirectories is a single column on its own, loaded and reset like the integer
        /// fields around it.
        /// </summary>
        public Nullable<int> viClaRechInSubDirectories;
        /// <summary>
        /// The four "SetDateHourNow" columns use the Dev, PlusUn, Client, Parc order again.
        /// </summary>
        public Nullable<int> viClaPatchDevSetDateHourNow;
        public Nullable<int> viClaPatchPlusUnSetDateHourNow;
        public Nullable<int> viClaPatchClientSetDateHourNow;
        public Nullable<int> viClaPatchParcSetDateHourNow;
        /// <summary>
        /// There are eleven "Copier" columns, each named after a source and a target. Their order
        /// is mirrored line for line in both loaders and in the reset.
        /// </summary>
        public Nullable<int> viClaCopierVersionClientVersDev;
        public Nullable<int> viClaCopierVersionPlusUnVersDev;
        public Nullable<int> viClaCopierVersionParcVersDev;
        public Nullable<int> viClaCopierVersionClientVersParc;
        public Nullable<int> viClaCopierDevVersVersionPlusUn;
        public Nullable<int> viClaCopierDevVersVersionParc;
        public Nullable<int> viClaCopierDevVersVersionClient;
        public Nullable<int> viClaCopierParcVersVersionClient;
        public Nullable<int> viClaCopierPathFileVersPlusUn;
        public Nullable<int> viClaCopierPathFileVersParc;
        public Nullable<int> viClaCopierPathFileVersClient;
        /// <summary>
        /// claSupprimerAvantCopie, the three "Sauver" columns, claCopyFileToAnotherFile and
        /// claClasseCoala are single integer columns with no paired group.
        /// </summary>
        public Nullable<int> viClaSupprimerAvantCopie;
        public Nullable<int> viClaSauverVersionPlusUn;
        public Nullable<int> viClaSauverVersionParc;
        public Nullable<int> viClaSauverVersionClient;
        public Nullable<int> viClaCopyFileToAnotherFile;
        public Nullable<int> viClaClasseCoala;
        /// <summary>
        /// There are twelve "Appli" columns, from claAppliCommun through claAppliGI1, each held in
        /// its own int? field.
        /// </summary>
        public Nullable<int> viClaAppliCommun;
        public Nullable<int> viClaAppliDossier;
        public Nullable<int> viClaAppliGestCab;
        public Nullable<int> viClaAppliPRIBERELCal;
        public Nullable<int> viClaAppliDecisionnel;
        public Nullable<int> viClaAppliAdminSite;
        public Nullable<int> viClaAppliGestCont;
        public Nullable<int> viClaAppliInstallSqlServer;
        public Nullable<int> viClaAppliPaye;
        public Nullable<int> viClaAppliCompta;
        public Nullable<int> viClaAppliEE;
        public Nullable<int> viClaAppliGI1;
        /// <summary>
        /// vlClaRangClassement is read with the integer helper like vlClaNoEnreg.
        /// vszClaCategorieClassFile is the last string column, and it is the last field set by each
        /// loader and by the reset.
        /// </summary>
        public Nullable<int> vlClaRangClassement;
        public string vszClaCategorieClassFile;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies LibraryBdd, and only the ADODB loader reads it. A null passed to the
        /// constructor therefore fails only when that loader runs, not at construction.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both references are stored exactly as given, without null checks, before the fields are
        /// cleared.
        /// </summary>
        public ClsTableClassesAppli(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // This call gives a new instance the same cleared state that a reused instance gets
            // after an explicit reset.
            RazStruTableClassesAppli();
        }

        /// <summary>
        /// Copies the current record of rcdArg into every field, one assignment per column, in
        /// declaration order. Each field is overwritten, so nothing from a previously loaded row
        /// survives a full reload. If a helper throws partway through, for example on a column it
        /// cannot read, the fields already assigned hold the new row and the rest still hold the
        /// old one. Call RazStruTableClassesAppli first when a mixed row must not be seen.
        /// </summary>
        public void RensStruTableClassesAppliADODB(ADODB.Recordset rcdArg)
        {
            // The integer helper fills both vl and vi fields, so its result must fit int?.
            vlClaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claNoEnreg");
            // Text columns go through the string helper instead. Each call names its column as a
            // literal that must match the database column exactly.
            vszClaCodeClassFile = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "claCodeClassFile");
            vszClaNomClassFile = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "claNomClassFile");
            vszClaRepertoireClassFile = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "claRepertoireClassFile");
            vszClaDestinationSauvegarde = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "claDestinationSauvegarde");
            viClaVersionClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claVersionClient");
            viClaVersionPlusUn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claVersionPlusUn");
            viClaVersionDev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claVersionDev");
            viClaVersionParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claVersionParc");
            viClaInclureDansPatchDev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claInclureDansPatchDev");
            viClaInclureDansPatchPlusUn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claInclureDansPatchPlusUn");
            viClaInclureDansPatchClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claInclureDansPatchClient");
            viClaInclureDansPatchParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claInclureDansPatchParc");
            viClaPatchDevSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchDevSansTestDate");
            viClaPatchPlusUnSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchPlusUnSansTestDate");
            viClaPatchClientSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchClientSansTestDate");
            viClaPatchParcSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchParcSansTestDate");
            viClaCopyPathFileVersVersionPlusUnSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyPathFileVersVersionPlusUnSansTestDate");
            viClaCopyPathFileVersVersionParcSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyPathFileVersVersionParcSansTestDate");
            viClaCopyPathFileVersVersionClientSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyPathFileVersVersionClientSansTestDate");
            viClaCopyDevVersVersionPlusUnSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyDevVersVersionPlusUnSansTestDate");
            viClaCopyDevVersVersionParcSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyDevVersVersionParcSansTestDate");
            viClaCopyDevVersVersionClientSansTestDate = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyDevVersVersionClientSansTestDate");
            viClaRechInSubDirectories = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claRechInSubDirectories");
            viClaPatchDevSetDateHourNow = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchDevSetDateHourNow");
            viClaPatchPlusUnSetDateHourNow = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchPlusUnSetDateHourNow");
            viClaPatchClientSetDateHourNow = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchClientSetDateHourNow");
            viClaPatchParcSetDateHourNow = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claPatchParcSetDateHourNow");
            viClaCopierVersionClientVersDev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierVersionClientVersDev");
            viClaCopierVersionPlusUnVersDev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierVersionPlusUnVersDev");
            viClaCopierVersionParcVersDev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierVersionParcVersDev");
            viClaCopierVersionClientVersParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierVersionClientVersParc");
            viClaCopierDevVersVersionPlusUn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierDevVersVersionPlusUn");
            viClaCopierDevVersVersionParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierDevVersVersionParc");
            viClaCopierDevVersVersionClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierDevVersVersionClient");
            viClaCopierParcVersVersionClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierParcVersVersionClient");
            viClaCopierPathFileVersPlusUn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierPathFileVersPlusUn");
            viClaCopierPathFileVersParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierPathFileVersParc");
            viClaCopierPathFileVersClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopierPathFileVersClient");
            viClaSupprimerAvantCopie = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claSupprimerAvantCopie");
            viClaSauverVersionPlusUn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claSauverVersionPlusUn");
            viClaSauverVersionParc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claSauverVersionParc");
            viClaSauverVersionClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claSauverVersionClient");
            viClaCopyFileToAnotherFile = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claCopyFileToAnotherFile");
            viClaClasseCoala = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claClasseCoala");
            viClaAppliCommun = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliCommun");
            viClaAppliDossier = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliDossier");
            viClaAppliGestCab = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliGestCab");
            viClaAppliPRIBERELCal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliPRIBERELCal");
            viClaAppliDecisionnel = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliDecisionnel");
            viClaAppliAdminSite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliAdminSite");
            viClaAppliGestCont = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliGestCont");
            viClaAppliInstallSqlServer = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliInstallSqlServer");
            viClaAppliPaye = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliPaye");
            viClaAppliCompta = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliCompta");
            viClaAppliEE = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliEE");
            viClaAppliGI1 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claAppliGI1");
            vlClaRangClassement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "claRangClassement");
            vszClaCategorieClassFile = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "claCategorieClassFile");
        }

        /// <summary>
        /// Fills the same fields from the ADO.NET wrapper, calling its vlValueField for integer
        /// columns and vszValueField for text columns. This path never touches ClassesDAO, so it
        /// works on an instance built with a null ClassesDAO. The column literals match those in
        /// the ADODB loader one for one, so a row read either way lands in the same fields. A throw
        /// partway through leaves the same mixed state as in the ADODB loader.
        /// </summary>
        public void RensStruTableClassesAppliADONet(BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboClassesAppliArg)
        {
            vlClaNoEnreg = clsForDataComboClassesAppliArg.vlValueField("claNoEnreg");
            vszClaCodeClassFile = clsForDataComboClassesAppliArg.vszValueField("claCodeClassFile");
            vszClaNomClassFile = clsForDataComboClassesAppliArg.vszValueField("claNomClassFile");
            vszClaRepertoireClassFile = clsForDataComboClassesAppliArg.vszValueField("claRepertoireClassFile");
            vszClaDestinationSauvegarde = clsForDataComboClassesAppliArg.vszValueField("claDestinationSauvegarde");
            // The version, patch and copy columns are read in the same order as the field
            // declarations, which keeps the two loaders easy to compare line by line.
            viClaVersionClient = clsForDataComboClassesAppliArg.vlValueField("claVersionClient");
            viClaVersionPlusUn = clsForDataComboClassesAppliArg.vlValueField("claVersionPlusUn");
            viClaVersionDev = clsForDataComboClassesAppliArg.vlValueField("claVersionDev");
            viClaVersionParc = clsForDataComboClassesAppliArg.vlValueField("claVersionParc");
            viClaInclureDansPatchDev = clsForDataComboClassesAppliArg.vlValueField("claInclureDansPatchDev");
            viClaInclureDansPatchPlusUn = clsForDataComboClassesAppliArg.vlValueField("claInclureDansPatchPlusUn");
            viClaInclureDansPatchClient = clsForDataComboClassesAppliArg.vlValueField("claInclureDansPatchClient");
            viClaInclureDansPatchParc = clsForDataComboClassesAppliArg.vlValueField("claInclureDansPatchParc");
            viClaPatchDevSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claPatchDevSansTestDate");
            viClaPatchPlusUnSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claPatchPlusUnSansTestDate");
            viClaPatchClientSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claPatchClientSansTestDate");
            viClaPatchParcSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claPatchParcSansTestDate");
            viClaCopyPathFileVersVersionPlusUnSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyPathFileVersVersionPlusUnSansTestDate");
            viClaCopyPathFileVersVersionParcSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyPathFileVersVersionParcSansTestDate");
            viClaCopyPathFileVersVersionClientSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyPathFileVersVersionClientSansTestDate");
            viClaCopyDevVersVersionPlusUnSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyDevVersVersionPlusUnSansTestDate");
            viClaCopyDevVersVersionParcSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyDevVersVersionParcSansTestDate");
            viClaCopyDevVersVersionParcSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyDevVersVersionParcSansTestDate");
            viClaCopyDevVersVersionClientSansTestDate = clsForDataComboClassesAppliArg.vlValueField("claCopyDevVersVersionClientSansTestDate");
            viClaRechInSubDirectories = clsForDataComboClassesAppliArg.vlValueField("claRechInSubDirectories");
            viClaPatchDevSetDateHourNow = clsForDataComboClassesAppliArg.vlValueField("claPatchDevSetDateHourNow");
            viClaPatchPlusUnSetDateHourNow = clsForDataComboClassesAppliArg.vlValueField("claPatchPlusUnSetDateHourNow");
            viClaPatchClientSetDateHourNow = clsForDataComboClassesAppliArg.vlValueField("claPatchClientSetDateHourNow");
            viClaPatchParcSetDateHourNow = clsForDataComboClassesAppliArg.vlValueField("claPatchParcSetDateHourNow");
            viClaCopierVersionClientVersDev = clsForDataComboClassesAppliArg.vlValueField("claCopierVersionClientVersDev");
            viClaCopierVersionPlusUnVersDev = clsForDataComboClassesAppliArg.vlValueField("claCopierVersionPlusUnVersDev");
            viClaCopierVersionParcVersDev = clsForDataComboClassesAppliArg.vlValueField("claCopierVersionParcVersDev");
            viClaCopierVersionClientVersParc = clsForDataComboClassesAppliArg.vlValueField("claCopierVersionClientVersParc");
            viClaCopierDevVersVersionPlusUn = clsForDataComboClassesAppliArg.vlValueField("claCopierDevVersVersionPlusUn");
            viClaCopierDevVersVersionParc = clsForDataComboClassesAppliArg.vlValueField("claCopierDevVersVersionParc");
            viClaCopierDevVersVersionClient = clsForDataComboClassesAppliArg.vlValueField("claCopierDevVersVersionClient");
            viClaCopierParcVersVersionClient = clsForDataComboClassesAppliArg.vlValueField("claCopierParcVersVersionClient");
            viClaCopierPathFileVersPlusUn = clsForDataComboClassesAppliArg.vlValueField("claCopierPathFileVersPlusUn");
            viClaCopierPathFileVersParc = clsForDataComboClassesAppliArg.vlValueField("claCopierPathFileVersParc");
            viClaCopierPathFileVersClient = clsForDataComboClassesAppliArg.vlValueField("claCopierPathFileVersClient");
            viClaSupprimerAvantCopie = clsForDataComboClassesAppliArg.vlValueField("claSupprimerAvantCopie");
            viClaSauverVersionPlusUn = clsForDataComboClassesAppliArg.vlValueField("claSauverVersionPlusUn");
            viClaSauverVersionParc = clsForDataComboClassesAppliArg.vlValueField("claSauverVersionParc");
            viClaSauverVersionClient = clsForDataComboClassesAppliArg.vlValueField("claSauverVersionClient");
            viClaCopyFileToAnotherFile = clsForDataComboClassesAppliArg.vlValueField("claCopyFileToAnotherFile");
            // Each "Appli" column that follows maps to the field with the same suffix.
            viClaClasseCoala = clsForDataComboClassesAppliArg.vlValueField("claClasseCoala");
            viClaAppliCommun = clsForDataComboClassesAppliArg.vlValueField("claAppliCommun");
            viClaAppliDossier = clsForDataComboClassesAppliArg.vlValueField("claAppliDossier");
            viClaAppliGestCab = clsForDataComboClassesAppliArg.vlValueField("claAppliGestCab");
            viClaAppliPRIBERELCal = clsForDataComboClassesAppliArg.vlValueField("claAppliPRIBERELCal");
            viClaAppliDecisionnel = clsForDataComboClassesAppliArg.vlValueField("claAppliDecisionnel");
            viClaAppliAdminSite = clsForDataComboClassesAppliArg.vlValueField("claAppliAdminSite");
            viClaAppliGestCont = clsForDataComboClassesAppliArg.vlValueField("claAppliGestCont");
            viClaAppliInstallSqlServer = clsForDataComboClassesAppliArg.vlValueField("claAppliInstallSqlServer");
            viClaAppliPaye = clsForDataComboClassesAppliArg.vlValueField("claAppliPaye");
            viClaAppliCompta = clsForDataComboClassesAppliArg.vlValueField("claAppliCompta");
            viClaAppliEE = clsForDataComboClassesAppliArg.vlValueField("claAppliEE");
            viClaAppliGI1 = clsForDataComboClassesAppliArg.vlValueField("claAppliGI1");
            // The rank column is read as an integer even though its field name starts with vl, the
            // same as the vi fields.
            vlClaRangClassement = clsForDataComboClassesAppliArg.vlValueField("claRangClassement");
            vszClaCategorieClassFile = clsForDataComboClassesAppliArg.vszValueField("claCategorieClassFile");
        }

        /// <summary>
        /// Clears every row field. Strings are set to null, and each int? gets default, which for a
        /// nullable type is null rather than 0. The two DAO references are left alone, so a cleared
        /// instance can load another row straight away with either loader.
        /// </summary>
        public void RazStruTableClassesAppli()
        {
            // Here default means an int? with no value, so HasValue is false after the reset, not
            // a value of zero.
            vlClaNoEnreg = default;
            // The strings are cleared to null, not to an empty string, so callers must check for
            // null before using them as text.
            vszClaCodeClassFile = null;
            vszClaNomClassFile = null;
            vszClaRepertoireClassFile = null;
            vszClaDestinationSauvegarde = null;
            viClaVersionClient = default;
            viClaVersionPlusUn = default;
            viClaVersionDev = default;
            viClaVersionParc = default;
            viClaInclureDansPatchDev = default;
            viClaInclureDansPatchPlusUn = default;
            viClaInclureDansPatchClient = default;
            viClaInclureDansPatchParc = default;
            viClaPatchDevSansTestDate = default;
            viClaPatchPlusUnSansTestDate = default;
            viClaPatchClientSansTestDate = default;
            viClaPatchParcSansTestDate = default;
            viClaCopyPathFileVersVersionPlusUnSansTestDate = default;
            viClaCopyPathFileVersVersionParcSansTestDate = default;
            viClaCopyPathFileVersVersionClientSansTestDate = default;
            viClaCopyDevVersVersionPlusUnSansTestDate = default;
            viClaCopyDevVersVersionParcSansTestDate = default;
            viClaCopyDevVersVersionClientSansTestDate = default;
            viClaRechInSubDirectories = default;
            viClaPatchDevSetDateHourNow = default;
            viClaPatchPlusUnSetDateHourNow = default;
            viClaPatchClientSetDateHourNow = default;
            viClaPatchParcSetDateHourNow = default;
            viClaCopierVersionClientVersDev = default;
            viClaCopierVersionPlusUnVersDev = default;
            viClaCopierVersionParcVersDev = default;
            viClaCopierVersionClientVersParc = default;
            viClaCopierDevVersVersionPlusUn = default;
            viClaCopierDevVersVersionParc = default;
            viClaCopierDevVersVersionClient = default;
            viClaCopierParcVersVersionClient = default;
            viClaCopierPathFileVersPlusUn = default;
            viClaCopierPathFileVersParc = default;
            viClaCopierPathFileVersClient = default;
            viClaSupprimerAvantCopie = default;
            viClaSauverVersionPlusUn = default;
            viClaSauverVersionParc = default;
            viClaSauverVersionClient = default;
            viClaCopyFileToAnotherFile = default;
            // The reset lines follow the field declarations one to one, so a field added above
            // needs its own line here.
            viClaClasseCoala = default;
            viClaAppliCommun = default;
            viClaAppliDossier = default;
            viClaAppliGestCab = default;
            viClaAppliPRIBERELCal = default;
            viClaAppliDecisionnel = default;
            viClaAppliAdminSite = default;
            viClaAppliGestCont = default;
            viClaAppliInstallSqlServer = default;
            viClaAppliPaye = default;
            viClaAppliCompta = default;
            viClaAppliEE = default;
            viClaAppliGI1 = default;
            vlClaRangClassement = default;
            vszClaCategorieClassFile = null;
        }

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone. Strings are immutable and int? is a
        /// value type, so assigning a field on the copy never changes the original. For example,
        /// loading another row into the clone leaves the source's vszClaNomClassFile as it was. The
        /// copy and the original share the same ArgumentsDAO and ClassesDAO objects, and so the
        /// same LibraryBdd.
        /// </summary>
        public ClsTableClassesAppli Clone()
        {
            // MemberwiseClone returns an object of the instance's runtime type, so the cast
            // succeeds for this class and for any subclass.
            return (ClsTableClassesAppli)MemberwiseClone();
        }
    }
}
