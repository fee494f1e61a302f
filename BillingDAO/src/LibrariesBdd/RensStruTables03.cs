/*
 * Copies the current row of a result read through GererBaseDonneeSqlADODB into the in-memory
 * record objects of eleven tables: versions, exercices, journaux, ParametreGI, dossiers and three
 * dossier companion tables, produits, catégories de famille and numérotation. Every RensStruTable
 * method works the same way. It takes a record object, the database wrapper and an EnumForRowCnn
 * value, calls one typed getter per column name and stores each result in the matching field. All
 * but RensStruTableCategorieFamille then return the record they were given. The methods never
 * open, move or close anything themselves, so whatever the wrapper and the enum designate when the
 * method is called is what gets copied.
 */
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
	#region class RensStruTables03 (All tables) (Janvier 2016)
	/// <summary>
	/// Field names mostly follow one scheme: v, then a type marker (i for small int, l for int, lf
	/// for double, sz for text or Guid, nothing for dates), then the column name with its first
	/// letter capitalised. For example, column exeDateDebut lands in vExeDateDebut and jouNoEnreg
	/// lands in vlJouNoEnreg. The getter used for a column decides what kind of value the field
	/// receives, so a new column needs both a getter that matches its storage and a field of the
	/// matching kind.
	/// </summary>
	public class RensStruTables03
	{
		#region Properties
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		/// <summary>
		/// Helper built from the two DAO objects given to the constructor, so it works with the
		/// same instances as this class rather than with its own.
		/// </summary>
		private RensEnregTables01 RensEnregTables01 { get; set; }
		#endregion
		#region constructor
		/// <summary>
		/// No null check is made on either argument. Whatever the caller passes is stored as is and
		/// handed on to RensEnregTables01.
		/// </summary>
		public RensStruTables03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// This line must come after the two assignments above. It passes the properties, not
			// the constructor parameters, so running it first would give RensEnregTables01 the
			// properties' default null values instead of the caller's helpers.
			RensEnregTables01 = new RensEnregTables01(ArgumentsDAO, ClassesDAO);
		}
		#endregion

		#region RensStruTableVersion (Janvier 2016)
		/// <summary>
		/// Fills a TableVersion from eleven columns: four small-int flags, three int numbers, two
		/// strings, one Guid and one date. Unlike the other tables here, these field names have no
		/// leading v (iVrsBasePortable, lVrsNoVersionAppliInterne, szVrsGuid), so the scheme
		/// described on the class shifts by one letter for this record.
		/// </summary>
		public BillingDAO.Tables.TableVersion RensStruTableVersion(BillingDAO.Tables.TableVersion strVrsArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
            // Every read in this class passes enumForRowCnnArg through unchanged. All columns
            // filled in one call are therefore read against that single selection, and the method
            // has no way to take some fields from one selection and others from another.
            strVrsArg.iVrsBasePortable = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("vrsBasePortable", enumForRowCnnArg);
			strVrsArg.iVrsSynchroEnCours = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("vrsSynchroEnCours", enumForRowCnnArg);
			strVrsArg.iVrsSynchroPortableVersServeurRealisee = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("vrsSynchroPortableVersServeurRealisee", enumForRowCnnArg);
			strVrsArg.iVrsSynchroServeurVersPortableTruncate = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("vrsSynchroServeurVersPortableTruncate", enumForRowCnnArg);
			// In this method the i fields above use GetFieldValueSmallInt and the three l fields
			// use GetFieldValueInt. A new column here should follow the same pairing of getter and
			// field prefix.
			strVrsArg.lVrsNoVersionAppliInterne = gererBaseDonneeSqlADODBArg.GetFieldValueInt("vrsNoVersionAppliInterne", enumForRowCnnArg);
			strVrsArg.lVrsNoVersionPatchFileSql = gererBaseDonneeSqlADODBArg.GetFieldValueInt("vrsNoVersionPatchFileSql", enumForRowCnnArg);
			strVrsArg.lVrsNoVersionPatchInterne = gererBaseDonneeSqlADODBArg.GetFieldValueInt("vrsNoVersionPatchInterne", enumForRowCnnArg);
			strVrsArg.szVrsCommentaire = gererBaseDonneeSqlADODBArg.GetFieldValueString("vrsCommentaire", enumForRowCnnArg);
			// vrsGuid is read with GetFieldValueGuid and stored in the sz-prefixed field
			// szVrsGuid. Here the sz marker therefore covers a Guid as well as the plain strings
			// on the lines around it.
			strVrsArg.szVrsGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("vrsGuid", enumForRowCnnArg);
			strVrsArg.szVrsNomApplication = gererBaseDonneeSqlADODBArg.GetFieldValueString("vrsNomApplication", enumForRowCnnArg);
			// vrsDateHeureFusion is this table's only date. Unlike every other table read in this
			// class, no TimeStamp column is read here.
			strVrsArg.vVrsDateHeureFusion = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("vrsDateHeureFusion", enumForRowCnnArg);
			// Hands back the same record object that came in, now filled. Callers can assign the
			// result or ignore it and keep using their own variable.
			return strVrsArg;
		}
		#endregion
		#region RensStruTableExercices (Janvier 2016)
		/// <summary>
		/// Fills a TableExercices from fifteen columns, grouped by getter: five small-int flags,
		/// four ints, two Guids, one string and three dates. The group order has no effect on the
		/// result, since each statement writes a different field.
		/// </summary>
		public BillingDAO.Tables.TableExercices RensStruTableExercices(BillingDAO.Tables.TableExercices strExeArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			// The five flags use GetFieldValueSmallInt and land in vi fields, matching the type
			// scheme: vi for small int, vl for int.
			strExeArg.viExeComptaAnaSansControle = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("exeComptaAnaSansControle", enumForRowCnnArg);
			strExeArg.viExeComptabilisationAnalytique = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("exeComptabilisationAnalytique", enumForRowCnnArg);
			strExeArg.viExeEstClos = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("exeEstClos", enumForRowCnnArg);
			strExeArg.viExeEstVerrouille = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("exeEstVerrouille", enumForRowCnnArg);
			strExeArg.viExeSaisieMultiEcheance = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("exeSaisieMultiEcheance", enumForRowCnnArg);
			// exeNoEnreg is this row's own record number. exeNoEnregDos here and exeRefGuidDos a
			// few lines below use the dos prefix of the columns RensStruTableDossiers reads, so an
			// exercice row carries both the number and the Guid form of that reference.
			strExeArg.vlExeNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("exeNoEnreg", enumForRowCnnArg);
			strExeArg.vlExeNoEnregDos = gererBaseDonneeSqlADODBArg.GetFieldValueInt("exeNoEnregDos", enumForRowCnnArg);
			// The code-length settings for accounts and journals come in as ints through the same
			// getter as the record numbers. They are copied as they are, with no range check.
			strExeArg.vlExeTailleCodeCompte = gererBaseDonneeSqlADODBArg.GetFieldValueInt("exeTailleCodeCompte", enumForRowCnnArg);
			strExeArg.vlExeTailleCodeJournal = gererBaseDonneeSqlADODBArg.GetFieldValueInt("exeTailleCodeJournal", enumForRowCnnArg);
			// exeGuid and exeRefGuidDos go through GetFieldValueGuid, while exeMonnaieDefaut on
			// the next line is plain text and uses GetFieldValueString. Swapping the getters would
			// change what kind of value reaches the vsz fields.
			strExeArg.vszExeGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("exeGuid", enumForRowCnnArg);
			strExeArg.vszExeRefGuidDos = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("exeRefGuidDos", enumForRowCnnArg);
			strExeArg.vszExeMonnaieDefaut = gererBaseDonneeSqlADODBArg.GetFieldValueString("exeMonnaieDefaut", enumForRowCnnArg);
			// The start date, end date and row TimeStamp are all read with GetFieldValueDateTime
			// into v fields that have no type marker. This is the same convention every date uses
			// in this class.
			strExeArg.vExeDateDebut = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("exeDateDebut", enumForRowCnnArg);
			strExeArg.vExeDateFin = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("exeDateFin", enumForRowCnnArg);
			strExeArg.vExeTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("exeTimeStamp", enumForRowCnnArg);
			// Returns the filled TableExercices, the same object received in strExeArg.
			return strExeArg;
		}
		#endregion
		#region RensStruTableJournaux (Janvier 2016)
		/// <summary>
		/// Fills a TableJournaux from fourteen columns: two small-int flags, three ints, four
		/// strings, three Guids and two dates.
		/// </summary>
		public BillingDAO.Tables.TableJournaux RensStruTableJournaux(BillingDAO.Tables.TableJournaux strJouArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			// jouClos and jouLectureSeule are read as small-int flags. This method only copies
			// them and does not act on them.
			strJouArg.viJouClos = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("jouClos", enumForRowCnnArg);
			strJouArg.viJouLectureSeule = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("jouLectureSeule", enumForRowCnnArg);
			// jouNoEnregExe with jouRefGuidExe, and jouNoEnregPrd with jouRefGuidPrd, each pair a
			// record number with a Guid under the exe and prd prefixes used by
			// RensStruTableExercices and RensStruTableProduits. A journal row therefore holds both
			// forms of each reference.
			strJouArg.vlJouNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("jouNoEnreg", enumForRowCnnArg);
			strJouArg.vlJouNoEnregExe = gererBaseDonneeSqlADODBArg.GetFieldValueInt("jouNoEnregExe", enumForRowCnnArg);
			strJouArg.vlJouNoEnregPrd = gererBaseDonneeSqlADODBArg.GetFieldValueInt("jouNoEnregPrd", enumForRowCnnArg);
			// Text columns such as jouCodeJournal, jouCompteDefaut, jouLibelle and
			// jouMonnaieDefaut use GetFieldValueString. The Guid-typed columns jouGuid,
			// jouRefGuidExe and jouRefGuidPrd use GetFieldValueGuid instead.
			strJouArg.vszJouCodeJournal = gererBaseDonneeSqlADODBArg.GetFieldValueString("jouCodeJournal", enumForRowCnnArg);
			strJouArg.vszJouCompteDefaut = gererBaseDonneeSqlADODBArg.GetFieldValueString("jouCompteDefaut", enumForRowCnnArg);
			strJouArg.vszJouGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("jouGuid", enumForRowCnnArg);
			strJouArg.vszJouLibelle = gererBaseDonneeSqlADODBArg.GetFieldValueString("jouLibelle", enumForRowCnnArg);
			strJouArg.vszJouMonnaieDefaut = gererBaseDonneeSqlADODBArg.GetFieldValueString("jouMonnaieDefaut", enumForRowCnnArg);
			strJouArg.vszJouRefGuidExe = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("jouRefGuidExe", enumForRowCnnArg);
			strJouArg.vszJouRefGuidPrd = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("jouRefGuidPrd", enumForRowCnnArg);
			// jouDate and jouTimeStamp are the two date columns. Both are read with the same
			// DateTime getter into v fields.
			strJouArg.vJouDate = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("jouDate", enumForRowCnnArg);
			strJouArg.vJouTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("jouTimeStamp", enumForRowCnnArg);
			// Returns the same TableJournaux instance it was given, now filled.
			return strJouArg;
		}
		#endregion
		#region RensStruTableParametreGI (Janvier 2016)
		/// <summary>
		/// Fills a TableParametreGI, a parameter row made of a record number, a code and six value
		/// columns, one for each storage type. The table has no Guid or TimeStamp column, unlike
		/// most others read in this class.
		/// </summary>
		public BillingDAO.Tables.TableParametreGI RensStruTableParametreGI(BillingDAO.Tables.TableParametreGI strJalterioArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			strJalterioArg.vlJalterioNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("jalterioNoEnreg", enumForRowCnnArg);
			// jalterioCodeParametre is the code of the row. The six jalterioValeur* columns that
			// follow give one slot per type: string, real, int, numeric, small int and date. All
			// six are read on every call, whichever of them the code actually uses.
			strJalterioArg.vszJalterioCodeParametre = gererBaseDonneeSqlADODBArg.GetFieldValueString("jalterioCodeParametre", enumForRowCnnArg);
			strJalterioArg.vszJalterioValeurChaine = gererBaseDonneeSqlADODBArg.GetFieldValueString("jalterioValeurChaine", enumForRowCnnArg);
			// Both the real slot and, two lines down, the numeric slot go through
			// GetFieldValueDouble. The two reach the record through the same getter even though
			// they are separate columns.
			strJalterioArg.vlfJalterioValeurReal = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("jalterioValeurReal", enumForRowCnnArg);
			strJalterioArg.vlJalterioValeurInt = gererBaseDonneeSqlADODBArg.GetFieldValueInt("jalterioValeurInt", enumForRowCnnArg);
			strJalterioArg.vlfJalterioValeurNumeric = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("jalterioValeurNumeric", enumForRowCnnArg);
			// The small-int slot uses GetFieldValueSmallInt and the int slot above uses
			// GetFieldValueInt. Each slot is read with the getter for its own storage type.
			strJalterioArg.viJalterioValeurSmallInt = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("jalterioValeurSmallInt", enumForRowCnnArg);
			strJalterioArg.vJalterioValeurDateTime = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("jalterioValeurDateTime", enumForRowCnnArg);
			// Returns the filled TableParametreGI, the same instance received.
			return strJalterioArg;
		}
		#endregion
		#region RensStruTableDossiers (Janvier 2016)
		/// <summary>
		/// Fills a TableDossiers, the widest record here, with more than fifty columns. The reads
		/// are grouped by getter: small-int flags, one int, two doubles, a long run of text
		/// columns, then four dates. Guid and text columns here use separate getters, whereas the
		/// three dossier companion tables below use GetFieldValueGuidOrString for both.
		/// </summary>
		public BillingDAO.Tables.TableDossiers RensStruTableDossiers(BillingDAO.Tables.TableDossiers strDosArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			// Four small-int flags open the record. Like every value in this class, they are
			// copied without interpretation.
			strDosArg.viDosArchive = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dosArchive", enumForRowCnnArg);
			strDosArg.viDosAvecSeuilFacturation = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dosAvecSeuilFacturation", enumForRowCnnArg);
			strDosArg.viDosCabinetEntite = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dosCabinetEntite", enumForRowCnnArg);
			strDosArg.viDosEntiteComptabiliserFacturesNon = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dosEntiteComptabiliserFacturesNon", enumForRowCnnArg);
			// dosNoEnreg, and dosGuid further down, use the dos prefix that reappears in the
			// NoEnregDos and RefGuidDos columns of the exercice, companion and numérotation tables
			// read in this class.
			strDosArg.vlDosNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dosNoEnreg", enumForRowCnnArg);
			// Capital is held in two separate double columns, dosCapitalEUR and dosCapitalFRF.
			// Nothing here derives one from the other, so each holds whatever the row stores.
			strDosArg.vlfDosCapitalEUR = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("dosCapitalEUR", enumForRowCnnArg);
			strDosArg.vlfDosCapitalFRF = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("dosCapitalFRF", enumForRowCnnArg);
			// From here down to dosVille the columns are text read with GetFieldValueString,
			// except dosGuid, which uses GetFieldValueGuid. The run is listed alphabetically by
			// column name, which gives a new text column an obvious place to go.
			strDosArg.vszDosActivite = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosActivite", enumForRowCnnArg);
			strDosArg.vszDosAdresse1 = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosAdresse1", enumForRowCnnArg);
			strDosArg.vszDosAdresse2 = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosAdresse2", enumForRowCnnArg);
			strDosArg.vszDosAdresse3 = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosAdresse3", enumForRowCnnArg);
			strDosArg.vszDosAdresseBanqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosAdresseBanqueDossier", enumForRowCnnArg);
			strDosArg.vszDosApe = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosApe", enumForRowCnnArg);
			// The IBAN key, RIB key, bank code, BIC, branch code, IBAN country code and account
			// number are each their own text column. This method does no assembling or checking of
			// a full bank identifier.
			strDosArg.vszDosClefIBANDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosClefIBANDossier", enumForRowCnnArg);
			strDosArg.vszDosCleRIBDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCleRIBDossier", enumForRowCnnArg);
			strDosArg.vszDosCodeBanqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodeBanqueDossier", enumForRowCnnArg);
			strDosArg.vszDosCodeBIC = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodeBIC", enumForRowCnnArg);
			strDosArg.vszDosCodeDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodeDossier", enumForRowCnnArg);
			strDosArg.vszDosCodeGuichetDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodeGuichetDossier", enumForRowCnnArg);
			strDosArg.vszDosCodePaysIBANDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodePaysIBANDossier", enumForRowCnnArg);
			strDosArg.vszDosCodePostal = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCodePostal", enumForRowCnnArg);
			strDosArg.vszDosCompteClient = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosCompteClient", enumForRowCnnArg);
			strDosArg.vszDosEmail = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosEmail", enumForRowCnnArg);
			strDosArg.vszDosFax = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosFax", enumForRowCnnArg);
			strDosArg.vszDosFormeJuridique = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosFormeJuridique", enumForRowCnnArg);
			strDosArg.vszDosGroupeDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosGroupeDossier", enumForRowCnnArg);
			// dosGuid is the only column in this method read with GetFieldValueGuid. It sits among
			// the strings only because of the alphabetical order.
			strDosArg.vszDosGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("dosGuid", enumForRowCnnArg);
			strDosArg.vszDosInterlocuteurClientDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosInterlocuteurClientDossier", enumForRowCnnArg);
			strDosArg.vszDosNomBanqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosNomBanqueDossier", enumForRowCnnArg);
			strDosArg.vszDosNomDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosNomDossier", enumForRowCnnArg);
			strDosArg.vszDosNumeroCompteDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosNumeroCompteDossier", enumForRowCnnArg);
			strDosArg.vszDosNumeroNationalEmetteur = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosNumeroNationalEmetteur", enumForRowCnnArg);
			strDosArg.vszDosNumeroTVAIntraCommunautaire = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosNumeroTVAIntraCommunautaire", enumForRowCnnArg);
			// dosPassWordFacturation is read like any other text column, through
			// GetFieldValueString, with no transformation applied in this method.
			strDosArg.vszDosPassWordFacturation = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosPassWordFacturation", enumForRowCnnArg);
			strDosArg.vszDosPeriodeTVA = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosPeriodeTVA", enumForRowCnnArg);
			strDosArg.vszDosProprietaireDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosProprietaireDossier", enumForRowCnnArg);
			strDosArg.vszDosRaisonSociale = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRaisonSociale", enumForRowCnnArg);
			strDosArg.vszDosRcs = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRcs", enumForRowCnnArg);
			strDosArg.vszDosRegimeFiscal = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRegimeFiscal", enumForRowCnnArg);
			strDosArg.vszDosRegimeTVA = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRegimeTVA", enumForRowCnnArg);
			strDosArg.vszDosRepertoireLogiqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRepertoireLogiqueDossier", enumForRowCnnArg);
			strDosArg.vszDosRepertoirePhysiqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosRepertoirePhysiqueDossier", enumForRowCnnArg);
			strDosArg.vszDosResponsableDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosResponsableDossier", enumForRowCnnArg);
			strDosArg.vszDosResponsableEntrepriseDossier = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosResponsableEntrepriseDossier", enumForRowCnnArg);
			strDosArg.vszDosSiret = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosSiret", enumForRowCnnArg);
			strDosArg.vszDosStatutFiscal = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosStatutFiscal", enumForRowCnnArg);
			strDosArg.vszDosTelephone = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosTelephone", enumForRowCnnArg);
			strDosArg.vszDosType = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosType", enumForRowCnnArg);
			strDosArg.vszDosVille = gererBaseDonneeSqlADODBArg.GetFieldValueString("dosVille", enumForRowCnnArg);
			// The four dates, ending with dosTimeStamp, all use GetFieldValueDateTime into
			// unmarked v fields, as in the other tables.
			strDosArg.vDosDateCloture = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dosDateCloture", enumForRowCnnArg);
			strDosArg.vDosDateEntreeClient = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dosDateEntreeClient", enumForRowCnnArg);
			strDosArg.vDosDateSortieClient = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dosDateSortieClient", enumForRowCnnArg);
			strDosArg.vDosTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dosTimeStamp", enumForRowCnnArg);
			// Returns the same TableDossiers instance it received, now filled.
			return strDosArg;
		}
		#endregion
		#region RensStruTableDossierTer (Janvier 2016)
		/// <summary>
		/// Fills a TableDossierTer, a companion record of a dossier. Every text column and every
		/// Guid or RefGuid column here goes through GetFieldValueGuidOrString, while ints, small
		/// ints and dates keep their typed getters. The same split holds in
		/// RensStruTableDossierQuatre and RensStruTableDossierAutre.
		/// </summary>
		public BillingDAO.Tables.TableDossierTer RensStruTableDossierTer(BillingDAO.Tables.TableDossierTer strDotArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			// dotNoEnregDos here and dotRefGuidDos, read as the very last column of this method,
			// use the dos prefix of RensStruTableDossiers, giving this row both forms of the
			// dossier reference.
			strDotArg.vlDotNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dotNoEnreg", enumForRowCnnArg);
			strDotArg.vlDotNoEnregDos = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dotNoEnregDos", enumForRowCnnArg);
			// A single getter serves both dotGuid and text columns such as dotPasswordDossier.
			// Unlike RensStruTableDossiers, there is no choice of getter to make when a text
			// column is added here.
			strDotArg.vszDotPasswordDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotPasswordDossier", enumForRowCnnArg);
			strDotArg.vszDotGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotGuid", enumForRowCnnArg);
			strDotArg.vDotTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotTimeStamp", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDotArg.vszDotCodeRecupereDP = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotCodeRecupereDP", enumForRowCnnArg);
			// Three report path columns for invoice printing (facture, annexe and échéancier) are
			// read one after another. The matching model-name columns read further down are
			// separate columns, and nothing here ties the two sets together.
			strDotArg.vszDotPathFileNameRptFactureForImprFact = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotPathFileNameRptFactureForImprFact", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDotArg.vszDotPathFileNameRptAnnexeForImprFact = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotPathFileNameRptAnnexeForImprFact", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDotArg.vszDotPathFileNameRptEcheancierForImprFact = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotPathFileNameRptEcheancierForImprFact", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vlDotNoEnregImg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dotNoEnregImg", enumForRowCnnArg);
			// dotNoEnregImg on the previous line and dotRefGuidImg here pair a record number with
			// a Guid reference under the img prefix, following the same number-then-Guid order
			// used for other references in this class.
			strDotArg.vszDotRefGuidImg = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotRefGuidImg", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vDotDateDeCreationEntreprise = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotDateDeCreationEntreprise", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomSeulCacTitre = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomSeulCacTitre", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vlDotDureeMandatCacTitre = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dotDureeMandatCacTitre", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vDotDebutMandatCacTitre = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotDebutMandatCacTitre", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vDotFinMandatCacTitre = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotFinMandatCacTitre", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomSeulCacSuppleant = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomSeulCacSuppleant", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vlDotDureeMandatCacSuppleant = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dotDureeMandatCacSuppleant", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vDotDebutMandatCacSuppleant = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotDebutMandatCacSuppleant", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vDotFinMandatCacSuppleant = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dotFinMandatCacSuppleant", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomResponsablePayeDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomResponsablePayeDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomResponsableInformatiqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomResponsableInformatiqueDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomRepresentantLegalDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomRepresentantLegalDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotCiviliteRepresentantLegalDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotCiviliteRepresentantLegalDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotQualiteRepresentantLegalDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotQualiteRepresentantLegalDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomChefDeServiceDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomChefDeServiceDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomServicePersonnelDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomServicePersonnelDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotNomAutreConseilExterieurDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotNomAutreConseilExterieurDossier", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotImprFactModeleNameFactureXml = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotImprFactModeleNameFactureXml", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotImprFactModeleNameAnnexeXml = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotImprFactModeleNameAnnexeXml", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotImprFactModeleNameEcheancierXml = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotImprFactModeleNameEcheancierXml", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.vszDotImprFactModeleNameFileImage = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotImprFactModeleNameFileImage", enumForRowCnnArg);
			// Ajout Octobre 2011
			strDotArg.viDotExporterDatasExeCpxJouLigInBddSql = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dotExporterDatasExeCpxJouLigInBddSql", enumForRowCnnArg);
			// Ajout Février 2012
			strDotArg.vszDotBaseDeclarativeTVA = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotBaseDeclarativeTVA", enumForRowCnnArg);
			// Ajout Mars 2012
			strDotArg.viDotActivationFactureX = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dotActivationFactureX", enumForRowCnnArg);
			// Ajout Mars 2012
			strDotArg.vszDotPositionLogoFactureX = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotPositionLogoFactureX", enumForRowCnnArg);
			// Ajout Avril 2012
			strDotArg.vszDotIdEtablissement = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotIdEtablissement", enumForRowCnnArg);
			// Ajout Septembre 2013
			strDotArg.vszDotIdConnecteurCloud = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotIdConnecteurCloud", enumForRowCnnArg);
			// Ajout Avril 2012
			strDotArg.vszDotSiretTvaDeSIE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotSiretTvaDeSIE", enumForRowCnnArg);
			// The last four reads have no notes above them. Among them, dotRefGuidDos is read at
			// the very end, far from dotNoEnregDos near the top, so the two halves of the dossier
			// reference are not next to each other in this method.
			strDotArg.vszDotRadicalNoPieceAcompte = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotRadicalNoPieceAcompte", enumForRowCnnArg);
			// This flag uses GetFieldValueSmallInt, like dotActivationFactureX and
			// dotExporterDatasExeCpxJouLigInBddSql above. Int columns in this table, such as
			// dotNoEnregImg, use GetFieldValueInt.
			strDotArg.viDotRegrpFacturesOnLimiterFraisComplAuxFO_AC = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("dotRegrpFacturesOnLimiterFraisComplAuxFO_AC", enumForRowCnnArg);
			strDotArg.vszDotGetParamPaysEntiteImprFact = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotGetParamPaysEntiteImprFact", enumForRowCnnArg);
			strDotArg.vszDotRefGuidDos = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dotRefGuidDos", enumForRowCnnArg);
			// Returns the filled TableDossierTer, the same instance received.
			return strDotArg;
		}
		#endregion
		#region RensStruTableDossierQuatre (Janvier 2016)
		/// <summary>
		/// Fills a TableDossierQuatre, another dossier companion record, from ints, doubles, dates
		/// and text read with GetFieldValueGuidOrString. Like the other companion tables, it opens
		/// with doqNoEnreg and doqNoEnregDos and ends with doqRefGuidDos.
		/// </summary>
		public BillingDAO.Tables.TableDossierQuatre RensStruTableDossierQuatre(BillingDAO.Tables.TableDossierQuatre strDoqArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			strDoqArg.vlDoqNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnreg", enumForRowCnnArg);
			strDoqArg.vlDoqNoEnregDos = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregDos", enumForRowCnnArg);
			// The user name and password columns for two external files are read as plain strings
			// through GetFieldValueGuidOrString. Nothing in this method masks or transforms them.
			strDoqArg.vszDoqUserPasswordFileCompta100Mae = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqUserPasswordFileCompta100Mae", enumForRowCnnArg);
			strDoqArg.vszDoqUserNameFileCompta100Mae = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqUserNameFileCompta100Mae", enumForRowCnnArg);
			strDoqArg.vszDoqUserPasswordFileMoyPai100Mdp = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqUserPasswordFileMoyPai100Mdp", enumForRowCnnArg);
			strDoqArg.vszDoqUserNameFileMoyPai100Mdp = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqUserNameFileMoyPai100Mdp", enumForRowCnnArg);
			strDoqArg.vszDoqGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqGuid", enumForRowCnnArg);
			// doqTimeStamp is read in the middle of the method, not at its end, and the reads that
			// follow fill further fields of the same record.
			strDoqArg.vDoqTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("doqTimeStamp", enumForRowCnnArg);
			// Ajout octobre 2010
			strDoqArg.vszDoqDirigeantChefEntrepriseNom = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqDirigeantChefEntrepriseNom", enumForRowCnnArg);
			// Ajout octobre 2010
			strDoqArg.vszDoqDirigeantChefEntreprisePrenom = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqDirigeantChefEntreprisePrenom", enumForRowCnnArg);
			// Ajout juillet 2010
			strDoqArg.vlDoqNoEnregPrdMetierNam = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregPrdMetierNam", enumForRowCnnArg);
			// Several references follow as pairs: a NoEnreg int read first, then its RefGuid
			// through GetFieldValueGuidOrString. The pairs cover PrdMetierNam, PrdFiliereNam, Cac,
			// PrdModeRegltNam and, lower down, PrdModeValorisationLM.
			strDoqArg.vszDoqRefGuidPrdMetierNam = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidPrdMetierNam", enumForRowCnnArg);
			// Ajout juillet 2010
			strDoqArg.vlDoqNoEnregPrdFiliereNam = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregPrdFiliereNam", enumForRowCnnArg);
			strDoqArg.vszDoqRefGuidPrdFiliereNam = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidPrdFiliereNam", enumForRowCnnArg);
			// Ajout juillet 2010
			strDoqArg.vlDoqNoEnregCac = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregCac", enumForRowCnnArg);
			// doqNoEnregCac on the previous line and doqRefGuidCac here are the only pair in this
			// method under the cac prefix rather than a Prd prefix.
			strDoqArg.vszDoqRefGuidCac = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidCac", enumForRowCnnArg);
			// Ajout juillet 2010
			strDoqArg.vlDoqNoEnregPrdModeRegltNam = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregPrdModeRegltNam", enumForRowCnnArg);
			strDoqArg.vszDoqRefGuidPrdModeRegltNam = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidPrdModeRegltNam", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vDoqDateDebutActiviteDP = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("doqDateDebutActiviteDP", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vDoqDateCessationActiviteDP = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("doqDateCessationActiviteDP", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vDoqDateRedressementJudiciaireDP = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("doqDateRedressementJudiciaireDP", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vDoqDateImmatriculationDP = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("doqDateImmatriculationDP", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vszDoqNumeroChambreMetier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqNumeroChambreMetier", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vszDoqTelephonePortable = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqTelephonePortable", enumForRowCnnArg);
			// Ajout Juillet 2011
			strDoqArg.vszDoqSiteWebAdresse = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqSiteWebAdresse", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionAutrePrestation = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionAutrePrestation", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionMissionDivers = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionMissionDivers", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionAdherentSyndicat = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionAdherentSyndicat", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionOrganisationComptable = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionOrganisationComptable", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionRespEnregOperationsComptables = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionRespEnregOperationsComptables", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionTenueComptabilite = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionTenueComptabilite", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.viDoqLettreMissionOrgaComptableDansCabinet = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionOrgaComptableDansCabinet", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.viDoqLettreMissionOrgaComptableDansEntreprise = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionOrgaComptableDansEntreprise", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlDoqLettreMissionDateArretePaye = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionDateArretePaye", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlDoqLettreMissionNombreEtablissements = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionNombreEtablissements", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("doqLettreMissionChiffreAffairesHTPrevuOuRealise", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlDoqLettreMissionNombreFacturesClientsParAn = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionNombreFacturesClientsParAn", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlDoqLettreMissionNombreFacturesFournissseursParAn = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionNombreFacturesFournissseursParAn", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vlDoqLettreMissionNombreBulletinsSalairesParAn = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqLettreMissionNombreBulletinsSalairesParAn", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqLettreMissionAdressePrincipaleEtablisst = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqLettreMissionAdressePrincipaleEtablisst", enumForRowCnnArg);
			// Ajout Septembre 2011
			strDoqArg.vszDoqConventionCollective = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqConventionCollective", enumForRowCnnArg);
			// doqNombreSalariesPermanents is read as a double, the same way as the turnover figure
			// and doqNombreKilometresFromEntite. A count here can therefore hold a fractional
			// value.
			strDoqArg.vlfDoqNombreSalariesPermanents = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("doqNombreSalariesPermanents", enumForRowCnnArg);
			// Ajout juillet 2010
			strDoqArg.vlDoqNoEnregPrdModeValorisationLM = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNoEnregPrdModeValorisationLM", enumForRowCnnArg);
			strDoqArg.vszDoqRefGuidPrdModeValorisationLM = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidPrdModeValorisationLM", enumForRowCnnArg);
			// These settings are read with GetFieldValueInt. Their value comes straight from the
			// row, with no default applied in this method.
			strDoqArg.viDoqComptabiliteAvecAutreLogiciel = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqComptabiliteAvecAutreLogiciel", enumForRowCnnArg);
			strDoqArg.viDoqVoirCompteClientWithBaseSql = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqVoirCompteClientWithBaseSql", enumForRowCnnArg);
			strDoqArg.viDoqEntiteActiveForDevisLM = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqEntiteActiveForDevisLM", enumForRowCnnArg);
			strDoqArg.viDoqEntiteParDefautForDevisLM = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqEntiteParDefautForDevisLM", enumForRowCnnArg);
			// The SEPA columns are copied one by one: the creditor identifier, the RUM radical
			// text, the last RUM number attributed and the number of digits. No RUM value is built
			// or incremented here.
			strDoqArg.vszDoqIdentifiantCreancierSEPA = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqIdentifiantCreancierSEPA", enumForRowCnnArg);
			strDoqArg.vszDoqRadicalRUMSepaEntite = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRadicalRUMSepaEntite", enumForRowCnnArg);
			strDoqArg.vlDoqDernierNumeroRUMAttribueSepaEntite = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqDernierNumeroRUMAttribueSepaEntite", enumForRowCnnArg);
			strDoqArg.vlDoqNbreChiffresInNumeroRUMSepaEntite = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqNbreChiffresInNumeroRUMSepaEntite", enumForRowCnnArg);
			// The two flags for generating one XML file per sequence type, one with a GesCab
			// suffix and one with a Paye suffix, are separate columns, and both are read on every
			// call.
			strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqGenererUnFichierXmlParTypeSequenceSepaGesCab", enumForRowCnnArg);
			strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqGenererUnFichierXmlParTypeSequenceSepaPaye", enumForRowCnnArg);
			strDoqArg.vszDoqCiviliteRoleDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqCiviliteRoleDossier", enumForRowCnnArg);
			strDoqArg.viDoqEstPersonnePhysiqueDossier = gererBaseDonneeSqlADODBArg.GetFieldValueInt("doqEstPersonnePhysiqueDossier", enumForRowCnnArg);
			strDoqArg.vlfDoqNombreKilometresFromEntite = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("doqNombreKilometresFromEntite", enumForRowCnnArg);
			// doqSirenDossier and doqVilleGreffe are text columns read through
			// GetFieldValueGuidOrString like the rest of this table.
			strDoqArg.vszDoqSirenDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqSirenDossier", enumForRowCnnArg);
			strDoqArg.vszDoqVilleGreffe = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqVilleGreffe", enumForRowCnnArg);
			// Each Rof column, one per declaration or payment kind (TDFC and its MERE, FILLE and
			// CVAE variants, TVA, the PAIEMENT variants and CFE), is a separate text column. All
			// of them are read on every call.
			strDoqArg.vszDoqRofEDITDFC = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDITDFC", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDITDFC_MERE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDITDFC_MERE", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDITDFC_FILLE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDITDFC_FILLE", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDITDFC_CVAE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDITDFC_CVAE", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDITVA = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDITVA", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDIPAIEMENT_CVAE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDIPAIEMENT_CVAE", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDIPAIEMENT_IS = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDIPAIEMENT_IS", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDIPAIEMENT_TS = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDIPAIEMENT_TS", enumForRowCnnArg);
			strDoqArg.vszDoqRofEDIPAIEMENT_RCM = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofEDIPAIEMENT_RCM", enumForRowCnnArg);
			strDoqArg.vszDoqRofCFE = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRofCFE", enumForRowCnnArg);
			// doqRefGuidDos is read last, pairing with doqNoEnregDos at the top to give the
			// dossier reference in both forms.
			strDoqArg.vszDoqRefGuidDos = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("doqRefGuidDos", enumForRowCnnArg);
			// Returns the same TableDossierQuatre instance it received, now filled.
			return strDoqArg;
		}
		#endregion
		#region RensStruTableDossierAutre (Janvier 2016)
		/// <summary>
		/// Fills a TableDossierAutre, a third dossier companion record. It follows the same getter
		/// split as DossierTer and DossierQuatre: text and Guids through GetFieldValueGuidOrString,
		/// ints, doubles and dates through their typed getters.
		/// </summary>
		public BillingDAO.Tables.TableDossierAutre RensStruTableDossierAutre(BillingDAO.Tables.TableDossierAutre strDodArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			strDodArg.vlDodNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodNoEnreg", enumForRowCnnArg);
			strDodArg.vlDodNoEnregDos = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodNoEnregDos", enumForRowCnnArg);
			// dodPathBaseNameComptaMP100Mae is a text path read like the other strings here.
			// Nothing in this method checks the path or opens the file.
			strDodArg.vszDodPathBaseNameComptaMP100Mae = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodPathBaseNameComptaMP100Mae", enumForRowCnnArg);
			// The bank columns with a GesCab suffix mirror the bank columns of
			// RensStruTableDossiers. A dossier row and its dod row therefore each carry their own
			// set of bank details, and this method reads only the dod set.
			strDodArg.vszDodCodeBanqueDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodeBanqueDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodCodeGuichetDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodeGuichetDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodNumeroCompteDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodNumeroCompteDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodCleRIBDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCleRIBDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodNomBanqueDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodNomBanqueDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodAdresseBanqueDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodAdresseBanqueDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodClefIBANDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodClefIBANDossierGesCab", enumForRowCnnArg);
			strDodArg.vszDodCodePaysIBANDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodePaysIBANDossierGesCab", enumForRowCnnArg);
			// dodInformationsBancaires here and dodInformationsBancairesCabinet further down are
			// two separate text columns, read independently.
			strDodArg.vszDodInformationsBancaires = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodInformationsBancaires", enumForRowCnnArg);
			strDodArg.vszDodCodeBICGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodeBICGesCab", enumForRowCnnArg);
			strDodArg.vszDodCodePays = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodePays", enumForRowCnnArg);
			strDodArg.vszDodCodeDepartement = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCodeDepartement", enumForRowCnnArg);
			// dodDateCessationActivite uses GetFieldValueDateTime, like the birth date and
			// timestamp of this table.
			strDodArg.vDodDateCessationActivite = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dodDateCessationActivite", enumForRowCnnArg);
			strDodArg.vszDodTypeTitresSociete = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodTypeTitresSociete", enumForRowCnnArg);
			// Ajout Octobre 2010
			strDodArg.vszDodDirigeantRegimeMatrimonial = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodDirigeantRegimeMatrimonial", enumForRowCnnArg);
			strDodArg.vszDodDirigeantStatutConjoint = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodDirigeantStatutConjoint", enumForRowCnnArg);
			// The number of dependent children is read with GetFieldValueDouble into an lf field,
			// so it is held as a double rather than an int.
			strDodArg.vlfDodDirigeantNbreEnfantsACharge = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("dodDirigeantNbreEnfantsACharge", enumForRowCnnArg);
			strDodArg.vDodDirigeantDateNaissance = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dodDirigeantDateNaissance", enumForRowCnnArg);
			// Ajout Date (Modif dossiers COALA/) 20/08/2008
			strDodArg.viDodRecupEcrituresMP100AvantAutomatisation = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodRecupEcrituresMP100AvantAutomatisation", enumForRowCnnArg);
			strDodArg.viDodAutomatisationTraitementsMP100 = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodAutomatisationTraitementsMP100", enumForRowCnnArg);
			strDodArg.vszDodInformationsBancairesCabinet = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodInformationsBancairesCabinet", enumForRowCnnArg);
			strDodArg.vszDodNumeroNationalEmetteurGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodNumeroNationalEmetteurGesCab", enumForRowCnnArg);
			strDodArg.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodImprFactureLibelleSocCapitalEurosLibelleLibre", enumForRowCnnArg);
			strDodArg.vszDodCoolIdFacturation = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCoolIdFacturation", enumForRowCnnArg);
			// The five tax office columns (recette, dossier, clé, CDI and inspection numbers) are
			// separate text columns, each copied as is.
			strDodArg.vszDodRecetteImpotNumeroRecette = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRecetteImpotNumeroRecette", enumForRowCnnArg);
			strDodArg.vszDodRecetteImpotNumeroDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRecetteImpotNumeroDossier", enumForRowCnnArg);
			strDodArg.vszDodRecetteImpotNumeroCle = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRecetteImpotNumeroCle", enumForRowCnnArg);
			strDodArg.vszDodRecetteImpotNumeroCDI = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRecetteImpotNumeroCDI", enumForRowCnnArg);
			strDodArg.vszDodRecetteImpotNumeroInspection = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRecetteImpotNumeroInspection", enumForRowCnnArg);
			strDodArg.vszDodCiviliteResponsableEntreprise = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCiviliteResponsableEntreprise", enumForRowCnnArg);
			// dodTimeStamp is read partway through the method, and the statements below it keep
			// filling the same record.
			strDodArg.vDodTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dodTimeStamp", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.vlfDodTauxAugmentationReglesPlanFacturation = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("dodTauxAugmentationReglesPlanFacturation", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.vszDodIBANNonFormateDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNonFormateDossier", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.viDodIBANEtrangerDossier = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANEtrangerDossier", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.vszDodIBANNonFormateDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNonFormateDossierGesCab", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.viDodIBANEtrangerDossierGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANEtrangerDossierGesCab", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANCodeDeviseISO = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANCodeDeviseISO", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANCodeDeviseISOGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANCodeDeviseISOGesCab", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.viDodCacherCollaborateursAutresEntites = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodCacherCollaborateursAutresEntites", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodTypeFonctionnementEntreprise = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodTypeFonctionnementEntreprise", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodTemperamentDirigeant = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodTemperamentDirigeant", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodRisqueClient = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRisqueClient", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodRisquePourcentage = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRisquePourcentage", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodOrigineDossier = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodOrigineDossier", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodPrescriptionCliente = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodPrescriptionCliente", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodPrescriptionCollaborative = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodPrescriptionCollaborative", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodPrescriptionContact = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodPrescriptionContact", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.vszDodPrescriptionReseau = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodPrescriptionReseau", enumForRowCnnArg);
			// - Date Mars 2014
			strDodArg.viDodActivationContacts = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodActivationContacts", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vlDodIBANJourCompensationGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANJourCompensationGesCab", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vlDodIBANNumeroRemiseClientGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANNumeroRemiseClientGesCab", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANNatureCodeIdentifiantGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNatureCodeIdentifiantGesCab", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANNumeroIdentifiantGesCab = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNumeroIdentifiantGesCab", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vlDodIBANJourCompensationPaye = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANJourCompensationPaye", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vlDodIBANNumeroRemiseClientPaye = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodIBANNumeroRemiseClientPaye", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANNatureCodeIdentifiantPaye = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNatureCodeIdentifiantPaye", enumForRowCnnArg);
			// - Date Septembre 2012
			strDodArg.vszDodIBANNumeroIdentifiantPaye = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodIBANNumeroIdentifiantPaye", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.vszDodCoolId = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodCoolId", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.vDodDateSuppressionDossier = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("dodDateSuppressionDossier", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.viDodDossierSupprime = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodDossierSupprime", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.vszDodTelephone2 = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodTelephone2", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.vlDodNumeroVirementEBICS = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodNumeroVirementEBICS", enumForRowCnnArg);
			// - Date Avril 2015
			strDodArg.viDodCollaboCabinetSansPrixRevient = gererBaseDonneeSqlADODBArg.GetFieldValueInt("dodCollaboCabinetSansPrixRevient", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.vszDodGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodGuid", enumForRowCnnArg);
			// - Date Juillet 2012
			strDodArg.vszDodRefGuidDos = gererBaseDonneeSqlADODBArg.GetFieldValueGuidOrString("dodRefGuidDos", enumForRowCnnArg);
			// Returns the filled TableDossierAutre. Before this point the remaining reads include
			// two parallel IBAN sets, one with a GesCab suffix and one with a Paye suffix, each
			// with its own compensation day, remittance number and identifier columns. dodGuid and
			// dodRefGuidDos are read last.
			return strDodArg;
		}
		#endregion
		#region RensStruTableProduits (Janvier 2016)
		/// <summary>
		/// Fills a TableProduits. It returns to the separate getters used by the first tables:
		/// GetFieldValueString for text and GetFieldValueGuid for the Guid columns, rather than the
		/// combined getter of the dossier companions.
		/// </summary>
		public BillingDAO.Tables.TableProduits RensStruTableProduits(BillingDAO.Tables.TableProduits strPrdArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			strPrdArg.vlPrdNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdNoEnreg", enumForRowCnnArg);
			strPrdArg.vszPrdCodeProduit = gererBaseDonneeSqlADODBArg.GetFieldValueString("prdCodeProduit", enumForRowCnnArg);
			// prdNoEnregCaf and prdRefGuidCaf pair a number with a Guid under the caf prefix that
			// RensStruTableCategorieFamille reads, so a product row holds both forms of that
			// reference.
			strPrdArg.vlPrdNoEnregCaf = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdNoEnregCaf", enumForRowCnnArg);
			strPrdArg.vszPrdRefGuidCaf = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("prdRefGuidCaf", enumForRowCnnArg);
			strPrdArg.vszPrdLibelleProduit = gererBaseDonneeSqlADODBArg.GetFieldValueString("prdLibelleProduit", enumForRowCnnArg);
			// From here on the flag fields use GetFieldValueInt, not GetFieldValueSmallInt, each
			// value copied as the row holds it.
			strPrdArg.viPrdNonFacturable = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdNonFacturable", enumForRowCnnArg);
			// prdTauxTva comes in through GetFieldValueDouble. This method applies no rounding or
			// range check to the rate.
			strPrdArg.vlfPrdTauxTva = gererBaseDonneeSqlADODBArg.GetFieldValueDouble("prdTauxTva", enumForRowCnnArg);
			strPrdArg.vszPrdCompte = gererBaseDonneeSqlADODBArg.GetFieldValueString("prdCompte", enumForRowCnnArg);
			strPrdArg.vszPrdCodeSectionAnalytique = gererBaseDonneeSqlADODBArg.GetFieldValueString("prdCodeSectionAnalytique", enumForRowCnnArg);
			// prdNoEnregFam is the number half of the fam reference. Its Guid half, prdRefGuidFam,
			// is read near the end of the method.
			strPrdArg.vlPrdNoEnregFam = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdNoEnregFam", enumForRowCnnArg);
			strPrdArg.vlPrdCouleurProduit = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdCouleurProduit", enumForRowCnnArg);
			strPrdArg.viPrdFacturationSansTVA = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdFacturationSansTVA", enumForRowCnnArg);
			strPrdArg.viPrdVerrou = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdVerrou", enumForRowCnnArg);
			strPrdArg.viPrdTypeExterne = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdTypeExterne", enumForRowCnnArg);
			// Several flags follow that apply to the same product row: mission letter, archive,
			// expert-space settings and the absence reasons (jour férié, congé payé, RTT,
			// demi-journée, journée). Each is a separate int column read unconditionally.
			strPrdArg.viPrdLettreDeMission = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdLettreDeMission", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdArchiveInvisible = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdArchiveInvisible", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdActiviteEspaceExpert = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdActiviteEspaceExpert", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdEvenementEspaceExpert = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdEvenementEspaceExpert", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdVerrouilleEspaceExpert = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdVerrouilleEspaceExpert", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceJourFerie = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceJourFerie", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceCongePaye = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceCongePaye", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceRTT = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceRTT", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsence = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsence", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceDemiJournee = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceDemiJournee", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceJournee = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceJournee", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.viPrdMotifAbsenceAfficherListe = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdMotifAbsenceAfficherListe", enumForRowCnnArg);
			// Ajout Septembre 2011
			strPrdArg.vszPrdCodePayeCoala = gererBaseDonneeSqlADODBArg.GetFieldValueString("prdCodePayeCoala", enumForRowCnnArg);
			// Ajout Juillet 2012
			strPrdArg.viPrdFDAvecCompteAuxiliaire = gererBaseDonneeSqlADODBArg.GetFieldValueInt("prdFDAvecCompteAuxiliaire", enumForRowCnnArg);
			// The timestamp and the two Guid columns are read last. prdRefGuidFam and prdGuid both
			// use GetFieldValueGuid.
			strPrdArg.vPrdTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("prdTimeStamp", enumForRowCnnArg);
			strPrdArg.vszPrdRefGuidFam = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("prdRefGuidFam", enumForRowCnnArg);
			strPrdArg.vszPrdGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("prdGuid", enumForRowCnnArg);
			// Returns the same TableProduits instance it received, now filled.
			return strPrdArg;
		}
		#endregion
		#region RensStruTableCategorieFamille (Janvier 2016)
		/// <summary>
		/// Fills a TableCategorieFamille from six columns: a number, three text columns, a Guid and
		/// a timestamp. Unlike the sibling methods, it has no return value, so the caller cannot
		/// assign a result from this call.
		/// </summary>
		public void RensStruTableCategorieFamille(BillingDAO.Tables.TableCategorieFamille strCafArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			// cafNoEnreg and cafGuid are the values that the caf-prefixed reference columns of
			// RensStruTableProduits point at, one by number and one by Guid.
			strCafArg.vlCafNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("cafNoEnreg", enumForRowCnnArg);
			strCafArg.vszCafCodeCategorie = gererBaseDonneeSqlADODBArg.GetFieldValueString("cafCodeCategorie", enumForRowCnnArg);
			strCafArg.vszCafLibelleCategorie = gererBaseDonneeSqlADODBArg.GetFieldValueString("cafLibelleCategorie", enumForRowCnnArg);
			// cafLibelleLettreMission is a third text column next to the category code and label,
			// read with the same string getter.
			strCafArg.vszCafLibelleLettreMission = gererBaseDonneeSqlADODBArg.GetFieldValueString("cafLibelleLettreMission", enumForRowCnnArg);
			strCafArg.vszCafGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("cafGuid", enumForRowCnnArg);
			// The timestamp is the last read, and the method ends without returning anything.
			strCafArg.vCafTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("cafTimeStamp", enumForRowCnnArg);
		}
		#endregion
		#region RensStruTableParams_Numerotation (Janvier 2016)
		/// <summary>
		/// Fills a TableParams_Numerotation, a numbering setup made of a prefix, a year format, a
		/// character count, counter flags and a set of position strings, linked to a dossier by
		/// number and by Guid.
		/// </summary>
		public BillingDAO.Tables.TableParams_Numerotation RensStruTableParams_Numerotation(BillingDAO.Tables.TableParams_Numerotation strPanArg,
				GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg, BillingDAO.ConstantsTypes.EnumForRowCnn enumForRowCnnArg)
		{
			strPanArg.vlPanNoEnreg = gererBaseDonneeSqlADODBArg.GetFieldValueInt("panNoEnreg", enumForRowCnnArg);
			// panPrefixe and panFormatAnnee are text columns, and panNbCaract and panMoisChev are
			// ints. All four are copied as stored, and no numbering is computed in this method.
			strPanArg.vszPanPrefixe = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPrefixe", enumForRowCnnArg);
			strPanArg.vszPanFormatAnnee = gererBaseDonneeSqlADODBArg.GetFieldValueString("panFormatAnnee", enumForRowCnnArg);
			strPanArg.vlPanNbCaract = gererBaseDonneeSqlADODBArg.GetFieldValueInt("panNbCaract", enumForRowCnnArg);
			strPanArg.vlPanMoisChev = gererBaseDonneeSqlADODBArg.GetFieldValueInt("panMoisChev", enumForRowCnnArg);
			// panCompteurAnnee and panCompteurMois are small-int flags read with
			// GetFieldValueSmallInt into vi fields.
			strPanArg.viPanCompteurAnnee = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("panCompteurAnnee", enumForRowCnnArg);
			strPanArg.viPanCompteurMois = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("panCompteurMois", enumForRowCnnArg);
			// Six position columns with an A suffix (panPos1A to panPos6A) are read, followed by
			// seven with an M suffix (panPos1M to panPos7M). The two sets differ in length, so a
			// new position must be added to the right set.
			strPanArg.vszPanPos1A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos1A", enumForRowCnnArg);
			strPanArg.vszPanPos2A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos2A", enumForRowCnnArg);
			strPanArg.vszPanPos3A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos3A", enumForRowCnnArg);
			strPanArg.vszPanPos4A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos4A", enumForRowCnnArg);
			strPanArg.vszPanPos5A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos5A", enumForRowCnnArg);
			strPanArg.vszPanPos6A = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos6A", enumForRowCnnArg);
			strPanArg.vszPanPos1M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos1M", enumForRowCnnArg);
			strPanArg.vszPanPos2M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos2M", enumForRowCnnArg);
			strPanArg.vszPanPos3M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos3M", enumForRowCnnArg);
			strPanArg.vszPanPos4M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos4M", enumForRowCnnArg);
			strPanArg.vszPanPos5M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos5M", enumForRowCnnArg);
			strPanArg.vszPanPos6M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos6M", enumForRowCnnArg);
			strPanArg.vszPanPos7M = gererBaseDonneeSqlADODBArg.GetFieldValueString("panPos7M", enumForRowCnnArg);
			// panNoEnregDos and panRefGuidDos use the dos prefix of RensStruTableDossiers. The
			// Guid half here uses GetFieldValueGuid, not the combined getter of the dossier
			// companion tables.
			strPanArg.vlPanNoEnregDos = gererBaseDonneeSqlADODBArg.GetFieldValueInt("panNoEnregDos", enumForRowCnnArg);
			strPanArg.vszPanRefGuidDos = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("panRefGuidDos", enumForRowCnnArg);
			// The two flags for the respected legal obligation and activated numbering are read as
			// small ints. This method only copies them and does not check them.
			strPanArg.viPanObligationLegaleRespectee = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("panObligationLegaleRespectee", enumForRowCnnArg);
			strPanArg.viPanNumerotationActivee = gererBaseDonneeSqlADODBArg.GetFieldValueSmallInt("panNumerotationActivee", enumForRowCnnArg);
			strPanArg.vszPanGuid = gererBaseDonneeSqlADODBArg.GetFieldValueGuid("panGuid", enumForRowCnnArg);
			strPanArg.vPanTimeStamp = gererBaseDonneeSqlADODBArg.GetFieldValueDateTime("panTimeStamp", enumForRowCnnArg);
			// Returns the same TableParams_Numerotation instance it received, now filled.
			return strPanArg;
		}
		#endregion
	}
	#endregion
}
