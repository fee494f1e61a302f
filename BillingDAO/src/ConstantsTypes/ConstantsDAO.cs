/*
 * Collects the literal values that the billing data layer shares: SQL fragments and keywords,
 * application and treatment codes, table, view and alias names, report identifiers with their
 * captions, grid headers and widths, SEPA and XML tag names, and file names. Every member is a
 * public const, so C# copies each value into the code that reads it at compile time, and a changed
 * value only reaches other assemblies once they are rebuilt. No member holds state and none is
 * computed, so no call order applies. Integer codes are plain ints grouped by region and mostly
 * restart at 0 or 1, so the same number means different things in different groups and only the
 * field name tells them apart.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public partial class ConstantsDAO
    {
        #region Constantes Nom de l'application Gestion commercial, ...
        // valeurs par défauts Nom de l'application
        public const string cszNameAppliCtrlTemps = "CTRL_TEMPS";
        #endregion Constantes Nom de l'application Gestion commercial, ...


        #region Constantes de caracteres '...', "..." et [...]
        /// <summary>
        /// Display captions for comparison operators, held as French text and not as SQL symbols,
        /// so they can be shown in a combo and mapped to an operator afterwards. "Contient" has no
        /// single SQL comparison symbol; in SQL it is usually written as LIKE with the wildcard
        /// cszPourcentage on both sides, so searching for abc becomes LIKE '%abc%'.
        /// </summary>
        public const string cszLibelleOperateurEgal = "Egal à";
        public const string cszLibelleOperateurSupEgal = "Supérieur ou égal";
        public const string cszLibelleOperateurInfEgal = "Inférieur ou égal";
        public const string cszLibelleOperateurSup = "Supérieur";
        public const string cszLibelleOperateurInf = "Inférieur";
        public const string cszLibelleOperateurDiff = "Différent";
        public const string cszLibelleOperateurContient = "Contient";

        /// <summary>
        /// Single braces. Inside a string.Format or interpolated string a literal brace has to be
        /// written twice ("{{" gives "{"), while passing these constants as format arguments or
        /// joining them with + inserts one brace without any doubling.
        /// </summary>
        public const string cszAccoladeOuvrante = "{";
        public const string cszAccoladeFermante = "}";
        /// <summary>
        /// Square brackets. T-SQL accepts a bracket-delimited identifier, so joining them around a
        /// name such as cszTableNameProduction gives "[Production]", which stays valid even when a
        /// name contains spaces or matches a reserved word.
        /// </summary>
        public const string cszCrochetOuvrant = "[";
        public const string cszCrochetFermant = "]";

        #endregion Constantes de caracteres '...', "..." et [...]


        #region Constantes nom du sous répertoire de BasesPartagee --> Collabos, Document, ...
        /// <summary>
        /// Sub-folder names are lower case and carry no separator, so they are joined to a parent
        /// folder with Path.Combine or an explicit separator; Path.Combine on Windows joins a base
        /// folder and "doc" with a backslash, giving the base followed by "\doc".
        /// </summary>
        public const string cszNameSubDirectoryCollabos = "collabos";
        public const string cszNameSubDirectoryDoc = "doc";
        #endregion Constantes nom du sous répertoire de BasesPartagee --> Collabos, Document, ...


        /// <summary>
        /// Buffer length of 65535, one less than 65536. A buffer sized with it holds at most 65535
        /// bytes per read, so any loop copying larger content has to repeat the read until the
        /// source reports no more bytes.
        /// </summary>
        public const int ciTailleTampon = 65535;


        #region Constantes pour le compactage des bases Jet
        /// <summary>
        /// Selector codes for maintenance passes run on Jet (Access) database files. They are
        /// consecutive from 1 to 5 and are not powers of two: 3 equals 1 | 2, so combining them
        /// with a bitwise OR would be ambiguous and each value has to be passed on its own.
        /// </summary>
        public const int ciTypeOnMdbSupprimerBadGUID = 1;
        public const int ciTypeOnMdbCtrlTemps = 2;
        public const int ciTypeOnMdbCompactJetComp = 3;
        public const int ciTypeOnMdbRazAccRecpt = 4;
        public const int ciTypeOnMdbRazChgtMission = 5;
        #endregion Constantes pour le compactage des bases Jet

        #region Constantes pour le le mode des modifications apporter à MDB4 ou MDBW
        /// <summary>
        /// One-letter modes for changes written to the time-line XML. The four letters I, R, D and
        /// U are pairwise distinct, so the first character alone is enough to tell the mode apart;
        /// the same letter "I" also appears in other lists below with another meaning, so the list
        /// a value came from has to be known.
        /// </summary>
        public const string cszModeInsertionMajXmlLignesTemps = "I";
        public const string cszModeRenommeMajXmlLignesTemps = "R";
        public const string cszModeDeleteMajXmlLignesTemps = "D";
        public const string cszModeUpdateMajXmlLignesTemps = "U";
        #endregion Constantes pour le le mode des modifications apporter à MDB4 ou MDBW


        #region Constantes liées à la saisie des temps
        /// <summary>
        /// Digit counts for typed hour values. With four digits the largest typed value is 9999,
        /// with three it is 999 and with two it is 99, so a length check against one of these
        /// counts bounds the number before it is parsed.
        /// </summary>
        public const int ciNbreHeuresQuatreChiffres = 4;
        public const int ciNbreHeuresTroisChiffres = 3;
        public const int ciNbreHeuresDeuxChiffres = 2;
        #endregion Constantes liées à la saisie des temps


        #region Constantes liées aux nbre de caractère des codes
        /// <summary>
        /// Character counts for codes. A string longer than the chosen count has to be cut before
        /// it is stored, for example Substring(0, ciNbreCaracteresCodeHuit) turns "ABCDEFGHIJ" into
        /// "ABCDEFGH", and Substring throws if the string is shorter than the count asked for.
        /// </summary>
        public const int ciNbreCaracteresCodeHuit = 8;
        public const int ciNbreCaracteresCodeCinquante = 50;
        public const int ciNbreCaracteresCodeCent = 100;
        #endregion Constantes liées aux nbre de caractère des codes


        #region Constantes liées au formatage des données
        /// <summary>
        /// The integer and the string agree: "9999999" has exactly clLimiteMaxNbreChiffresInHour
        /// (7) digits and is the largest value that fits in that many, so checking the length of a
        /// typed number against 7 and comparing its value against 9999999 enforce the same limit.
        /// </summary>
        public const int clLimiteMaxNbreChiffresInHour = 7;
        public const string cszLimiteMaxNbreChiffresInHour = "9999999";

        /// <summary>
        /// Zero time in hours:minutes:seconds form with two digits for each part, so TimeSpan.Parse
        /// reads it as TimeSpan.Zero.
        /// </summary>
        public const string cszHeureZero = "00:00:00";

        /// <summary>
        /// Reference sets of allowed characters. They hold ASCII digits and unaccented letters
        /// only, so a membership test such as cszChCarLetterMin.IndexOf(c) &gt;= 0 returns false
        /// for 'é' or 'ç'; lower and upper case sit in separate strings, so a test on one alone
        /// rejects the other case.
        /// </summary>
        public const string cszChCarNum = "0123456789";
        public const string cszChCarLetterMaj = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public const string cszChCarLetterMin = "abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// The word Null as text, not a C# null reference. SQL keywords are case-insensitive, so
        /// "Null", "NULL" and "null" all parse the same way inside a statement.
        /// </summary>
        public const string cszNull = "Null";

        /// <summary>
        /// SQL predicate fragments. A comparison written as "= NULL" yields UNKNOWN rather than
        /// true in SQL, so filtering rows on a missing value needs IS NULL or IS NOT NULL appended
        /// after the column name, for example "dosVille001 is Null".
        /// </summary>
        public const string cszIsNull = "is Null";
        public const string cszIsNotNull = "is not Null";

        /// <summary>
        /// Percent sign. In a SQL LIKE pattern it matches any run of characters, including none, so
        /// 'AB%' matches "AB", "ABC" and "AB-12".
        /// </summary>
        public const string cszPourcentage = "%";

        /// <summary>
        /// Single quote, the SQL string-literal delimiter. A value that itself contains one must
        /// have it doubled before it is quoted, so l'entité is written 'l''entité' in the SQL text;
        /// otherwise the literal ends early and the statement fails to parse.
        /// </summary>
        public const string cszApostrophe = "'";
        /// <summary>
        /// Double quote. With SET QUOTED_IDENTIFIER ON, as in cszSET_QUOTED_IDENTIFIER_ON further
        /// down, SQL Server reads text between double quotes as an identifier, so a value wrapped
        /// in these quotes would be taken as a column name and not as a string literal.
        /// </summary>
        public const string cszGuillemet = "\"";
        #endregion Constantes liées au formatage des données


        #region Constantes liées connection SQLServer
        /// <summary>
        /// Selector for how a SQL Server connection is built, with three distinct values from 1 to
        /// 3. The names set a trusted connection, which in SqlClient uses the Windows account,
        /// apart from a SQL Server connection, which needs a login and password in the connection
        /// string.
        /// </summary>
        public const int ciTypeConnSqlTrustedConnection = 1;
        public const int ciTypeConnSqlConnectionSqlServer = 2;
        public const int ciTypeConnSqlDefaultArgument = 3;
        #endregion Constantes liées connection SQLServer


        #region Constantes liées Coche dans Grille --> ProRealise Validé ou pas
        /// <summary>
        /// The three values match the numeric values of System.Windows.Forms.CheckState (Unchecked
        /// 0, Checked 1, Indeterminate 2), so a cast such as (CheckState)ciChkValueEstompe gives
        /// Indeterminate, which a CheckBox draws as the greyed third state.
        /// </summary>
        public const int ciChkValueDesactive = 0;
        public const int ciChkValueActive = 1;
        public const int ciChkValueEstompe = 2;
        #endregion Constantes liées Coche dans Grille --> ProRealise Validé ou pas


        #region Constantes pour format dans les colonnes d'une DataGridView
        /// <summary>
        /// Custom numeric formats for grid columns. Each 0 after the point forces a digit, so with
        /// "0.00" the value 3 prints as "3.00" and with "0.0" the value 12.5 prints as "12.5";
        /// extra decimals are rounded away, not cut off.
        /// </summary>
        public const string cszFormatDtgAvecUneDecimale = "0.0";
        public const string cszFormatDtgAvecDeuxDecimales = "0.00";
        public const string cszFormatDtgAvecTroisDecimales = "0.000";
        public const string cszFormatDtgAvecQuatreDecimales = "0.0000";
        public const string cszFormatDtgAvecCinqDecimales = "0.00000";
        /// <summary>
        /// Standard .NET format strings. "F0" prints a fixed-point number with no decimals, so 3.7
        /// prints as "4"; "d" is the culture's short date pattern and "c" the culture's currency
        /// format, so their output depends on the thread's current culture.
        /// </summary>
        public const string cszFormatDtgNombreInteger = "F0";
        public const string cszFormatDtgDateJJMMAAAA = "d";
        public const string cszFormatDtgMonetaireMontant = "c";
        /// <summary>
        /// Custom format with two optional decimals: a # prints only when a digit is there, so 20.0
        /// prints as "20", 5.5 as "5.5" and 19.6 as "19.6", which suits rates shown without
        /// trailing zeros.
        /// </summary>
        public const string cszFormatDtgTauxTVA = "0.##";
        public const string cszFormatDtgHeureHHMMPositifSeul = "HH:MM";
        public const string cszFormatDtgHeureHHMMSSPositifSeul = "HH:MM:SS";
        #endregion Constantes pour format dans les colonnes d'une DataGridView


        #region Constantes  dans FileErreurDevisLMLog
        /// <summary>
        /// Type words written in the message and error log and the local file name of that log. The
        /// two type words differ in their first letter (M against E), so either a full compare or a
        /// first-letter test tells them apart.
        /// </summary>
        public const string cszTypeErreurInErreursLogMessage = "Message";
        public const string cszTypeErreurInErreursLogErreur = "Erreur";
        public const string cszFileNameLocalBaseErreurDevisLMLog = "ErreurDevisLM.log";
        #endregion Constantes  dans FileErreurDevisLMLog


        #region Constantes liées aux fichiers avec .Xml (en lecture/ecriture) --> FileXmlEnvoiTP pour l'instant
        public const int ciNoVersionFileXmlEnvoiTP = 52;
        #endregion Constantes liées aux fichiers avec .Xml (en lecture/ecriture) --> FileXmlEnvoiTP pour l'instant


        #region Constantes pour les DbCombo sur les templates (Est ou Ou, ...)
        /// <summary>
        /// Labels and SQL keywords for template combos. "Et" and "Ou" are the French display forms
        /// of the "And" and "Or" keywords; the display text has to be mapped to the keyword before
        /// it goes into a WHERE clause, because SQL does not know the French words.
        /// </summary>
        public const string cszEt = "Et";
        public const string cszOu = "Ou";
        public const string cszAnd = "And";
        public const string cszWhere = "Where";
        public const string cszOr = "Or";
        /// <summary>
        /// ORDER BY directions. SQL sorts ascending when none is given, so ASC only spells out the
        /// default, while DESC reverses the order.
        /// </summary>
        public const string cszDESC = "DESC";
        public const string cszASC = "ASC";
        /// <summary>
        /// Mixed-case forms equal what bool.ToString() returns in .NET, and the upper-case forms
        /// match the usual SQL and configuration spelling. bool.Parse ignores case, so either
        /// spelling parses, but an ordinal string comparison between "True" and "TRUE" is false.
        /// </summary>
        public const string cszTrue = "True";
        public const string cszFalse = "False";
        public const string cszTrueUpper = "TRUE";
        public const string cszFalseUpper = "FALSE";
        /// <summary>
        /// ON and OFF are the argument words of T-SQL SET options, such as the one in
        /// cszSET_QUOTED_IDENTIFIER_ON.
        /// </summary>
        public const string cszOnUpper = "ON";
        public const string cszOffUpper = "OFF";
        #endregion Constantes pour les DbCombo sur les templates (Est ou Ou, ...)

        #region Constantes pour les états RDLC
        /// <summary>
        /// Resource path prefix ending with a dot. Embedded resources are named after the namespace
        /// and folder joined by dots, so adding a report file name gives the full resource name,
        /// for example with cszNameEtatRptTempFraisMission02RDLC it becomes
        /// "BillingDAO.RptRdlc.RptTempFraisMission02.rdlc", the form
        /// Assembly.GetManifestResourceStream expects.
        /// </summary>
        public const string cszPathBillingDAORptRdlc = "BillingDAO.RptRdlc.";
        #endregion Constantes pour les états RDLC

        #region Constantes pour SET QUOTED IDENTIFIER ON
        /// <summary>
        /// T-SQL option statement. With it ON, double quotes delimit identifiers and string
        /// literals must use single quotes, so SQL sent after it has to quote values with
        /// cszApostrophe and not cszGuillemet.
        /// </summary>
        public const string cszSET_QUOTED_IDENTIFIER_ON = "SET QUOTED_IDENTIFIER ON";
        #endregion Constantes pour SET QUOTED IDENTIFIER ON


        #region Constantes pour procédures
        /// <summary>
        /// Exact name of a stored procedure on the server. When run through SqlCommand with
        /// CommandType.StoredProcedure this text is the CommandText, and any difference in spelling
        /// makes the server report that the procedure cannot be found.
        /// </summary>
        public const string cszNameProcGIActiverOpenRowSetOpenDataSource = "procGIActiverOpenRowSetOpenDataSource";
        #endregion Constantes procédures


        #region Constantes liées aux tailles minimales et maximales des tables, ...
        /// <summary>
        /// Size limits used in SQL Server checks. The password minimum and the database-name
        /// maximum are character counts checked against a string's Length, and the two log-size
        /// values 1 and 256 are kept as separate constants for their two cases.
        /// </summary>
        public const int ciTailleMinPassWordSaSqlServer = 14;
        public const int ciTailleMaxDataBaseNameSqlServer = 123;
        public const int ciTailleMaxLogTransactionSQL1 = 1;
        public const int ciTailleMaxLogTransactionSQL256 = 256;
        #endregion Constantes liées aux tailles minimales et maximales des tables, ...


        #region Constantes liées aux tailles Initiales des tables, ...
        /// <summary>
        /// Initial log sizes with the same numbers as the two maximum log sizes above, 1 and 256,
        /// kept as separate constants so that the initial and maximum settings can be changed one
        /// without the other.
        /// </summary>
        public const int ciTailleInitialeLogTransactionSQL1 = 1;
        public const int ciTailleInitialeLogTransactionSQL256 = 256;
        #endregion Constantes liées aux tailles Initiales des tables, ...

        #region Constantes liées à l'ouverture des base Access
        /// <summary>
        /// Three distinct codes from 1 to 3 that choose which Access base is opened, followed by
        /// wait durations. The wait values are milliseconds, as their names show: ciWait2Seconds is
        /// 2000 ms, that is 2 s, and the two Pdf waits are 200 and 500 ms.
        /// </summary>
        public const int ciOpenRcdBaseGIServeur = 1;
        public const int ciOpenRcdBaseGIDistantePortableBis = 2;
        public const int ciOpenRcdBaseGIDistantePortableTer = 3;
        /// <summary>
        /// Short pauses in milliseconds for PDF steps; 200 ms and 500 ms are a fifth and a half of
        /// a second.
        /// </summary>
        public const int ciWait200MilliSecondsPdf = 200;
        public const int ciWait500MilliSecondsPdf = 500;
        public const int ciWait2Seconds = 2000;
        public const int ciWait3Seconds = 3000;
        public const int ciWait5Seconds = 5000;
        public const int ciWait6Seconds = 6000;
        public const int ciWait7Seconds = 7000;
        public const int ciWait12Seconds = 12000;
        public const int ciWait10Seconds = 10000;
        #endregion Constantes liées à l'ouverture des base Access

        /// <summary>
        /// Fixed file name for the disconnected time-entry XML. It contains dots inside the name,
        /// so Path.GetExtension returns only the last part, ".Xml", and
        /// Path.GetFileNameWithoutExtension keeps everything before it.
        /// </summary>
        public const string cszFileNameSaisieDeconnecteeXml = "valbedor.SaisieDeconnectee.Xml";


        #region Constantes nom des applications

        /// <summary>
        /// Application codes. Most are upper case with underscores, but cszNameAppliEECalendarXml
        /// is mixed case and "LSTFACT01" and "ELTFACMISS" have no underscore, so code that
        /// upper-cases a value before comparing would never match the EECalendarXml code.
        /// </summary>
        public const string cszNameAppliRenameCalendrier = "RENAME_CALENDRIER";
        public const string cszNameAppliSupprRenameMbu = "SUPPR_RENAME_MBU";
        public const string cszNameAppliSupprProduitForTdd = "SUPPR_PRD_TDD";
        public const string cszNameAppliFileListe = "FILE_LISTE";
        public const string cszNameAppliActiverJustifInBaseSql = "ACTIV_STOCK_JUSTIF";
        public const string cszNameAppliTcrCollPlann = "TCR_COLL_PLANN";
        public const string cszNameAppliImportTemps = "IMPORT_TEMPS";
        public const string cszNameAppliImportFacture = "IMPORT_FACTURE";
        public const string cszNameAppliImprListeFactures = "IMPR_LISTE_FACTURES";
        public const string cszNameAppliPrepaFact = "PREPA_FACT";
        public const string cszNameAppliTecFOAC = "TEC_FOAC";
        public const string cszNameAppliSignetsTest = "SIGNETS_TEST";
        public const string cszNameAppliBalanceAgeeOnClient = "BAL_AGEE_ONE_CLIENT";
        public const string cszNameAppliPlgSaisie = "PLG_SAISIE";
        public const string cszNameAppliPlmSaisie = "PLM_SAISIE";
        public const string cszNameAppliPccSaisie = "PCC_SAISIE";
        public const string cszNameAppliDefSaisie = "DEF_SAISIE";
        public const string cszNameAppliEditerDevisPM = "EDITER_DEVISPM";
        public const string cszNameAppliEditerDevisLM = "EDITER_DEVISLM";
        public const string cszNameAppliLettreMission = "LETT_MISS";
        public const string cszNameAppliCreerPlanFact = "CREER_PLAN_FACT";
        public const string cszNameAppliRepriseActiviteLettMissPcdte = "REPR_ACT_LM_PCDTE";
        public const string cszNameAppliSetDatesByAdminObligLegales = "SET_DTE_OLG_ADMIN";
        public const string cszNameAppliPteSaisie = "PTE_SAISIE";
        public const string cszNameAppliMajStruSql = "MAJ_STRU_SQL";
        public const string cszNameAppliHcoSaisie = "HCO_SAISIE";
        public const string cszNameAppliHdoSaisie = "HDO_SAISIE";
        public const string cszNameAppliHqaSaisie = "HQA_SAISIE";
        public const string cszNameAppliHpfSaisie = "HPF_SAISIE";
        public const string cszNameAppliImpPlanFact = "IMP_PLAN_FACT";
        public const string cszNameAppliAffRecondCld = "AFF_RECOND_CLD";
        public const string cszNameAppliDicoValVbNet = "DICOVAL_VBNET";
        public const string cszNameAppliDicoValFiltre = "DICOVAL_FILTRE";
        public const string cszNameAppliReadAmi = "READ_AMI";
        public const string cszNameAppliChoixOneDossier = "CHOIX_ONE_DOSSIER";
        public const string cszNameAppliChoixOneCollabo = "CHOIX_ONE_COLLABO";
        public const string cszNameAppliSupprDatasFact = "SUPPR_DATAS_FACT";
        public const string cszNameAppliSupprDatasDoss = "SUPPR_DATAS_DOSS";
        public const string cszNameAppliSupprDatasMiss = "SUPPR_DATAS_MISS";
        public const string cszNameAppliSupprDatasColl = "SUPPR_DATAS_COLL";
        public const string cszNameAppliSupprDoss = "SUPPR_DOSS";
        public const string cszNameAppliSupprColl = "SUPPR_COLL";
        /// <summary>
        /// The value of each application code is the text that is compared and stored, not the
        /// field name, so several fields whose names differ from their values, such as
        /// cszNameAppliImporterModeleBudget, must always be referenced by the field and not rebuilt
        /// from the name.
        /// </summary>
        public const string cszNameAppliAffecterAcomptesMaroc = "AFFECTER_ACOMPTES_MAROC";
        public const string cszNameAppliModifTVAMissions = "MODIF_TVA_MISSIONS";
        public const string cszNameAppliPlannUnCollaboVB = "PLANN_UN_COLLABO_VB";
        public const string cszNameAppliPlannUnCollaboAddTac = "PLANN_UN_COLLABO_ADD_TAC";
        public const string cszNameAppliReaffPlannUnCollaboVB = "REAFF_PLANN_UN_COLLABO_VB";
        public const string cszNameAppliAlertNoPlanifVB = "ALERT_NO_PLANIF_VB";
        public const string cszNameAppliImprAbsCollTfmVB = "IMPR_ABS_COLL_TFM_VB";
        public const string cszNameAppliChgtVersionFinLIB = "CHGT_VERSION_FINLIB";
        public const string cszNameAppliLettMissMbg = "LETT_MISS_MBG";
        public const string cszNameAppliTdoImprSepa = "TDO_IMPR_SEPA";
        public const string cszNameAppliMolVersMbg = "MOL_VERS_MBG";
        public const string cszNameAppliImporterModeleBudget = "IMP_MODEL_PRIBEREL";
        public const string cszNameAppliBagVersMbg = "BAG_VERS_MBG";
        public const string cszNameAppliCreerPlanFactDevis = "CREER_PLAN_FACT_DEVIS";
        public const string cszNameAppliSaisieTrg = "SAISIE_TRG";
        public const string cszNameAppliMajDatasCac = "MAJ_DATAS_CAC";
        public const string cszNameAppliLibCommCopier = "LIB_COMM_COPIER";
        /// <summary>
        /// Suffixed variants such as ..._PRIBEREL02, RAFALE01 to RAFALE03 and the ONE_MIS, ONE_DOS
        /// and ALL_DOS endings each form a separate code, so StartsWith("CALC_ETATS_PRIBEREL")
        /// matches both CALC_ETATS_PRIBEREL and CALC_ETATS_PRIBEREL02 and only equality picks one.
        /// </summary>
        public const string cszNameAppliCalcEtatsPriberel = "CALC_ETATS_PRIBEREL";
        public const string cszNameAppliCalcEtatsPriberel02 = "CALC_ETATS_PRIBEREL02";
        public const string cszNameAppliCalcForTag = "CALC_FOR_TAG";
        public const string cszNameAppliEECalendarXml = "EECalendarXml";
        public const string cszNameAppliPlanChargeColl = "PLAN_CHARGE_COLL";
        public const string cszNameAppliCreerPriberelRafale01 = "CREER_PRIBEREL_RAFALE01";
        public const string cszNameAppliCreerPriberelRafale02 = "CREER_PRIBEREL_RAFALE02";
        public const string cszNameAppliCreerPriberelRafale03 = "CREER_PRIBEREL_RAFALE03";
        /// <summary>
        /// Three codes that differ only in their last segment (ONE_MIS, ONE_DOS, ALL_DOS); a test
        /// on the common prefix RECOND_PRIBEREL_TPS_SAIS_ selects all three, while equality selects
        /// one.
        /// </summary>
        public const string cszNameAppliRecondPriberelTpsSaisOneMis = "RECOND_PRIBEREL_TPS_SAIS_ONE_MIS";
        public const string cszNameAppliRecondPriberelTpsSaisOneDos = "RECOND_PRIBEREL_TPS_SAIS_ONE_DOS";
        public const string cszNameAppliRecondPriberelTpsSaisAllDos = "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS";
        public const string cszNameAppliCalcPeriodesPriberel = "CALC_PERIODES_PRIBEREL";
        public const string cszNameAppliCalcRepartGlobPriberel = "CALC_REPART_GLOB_PRIBEREL";
        public const string cszNameAppliCalcRepartDetPriberel = "CALC_REPART_DET_PRIBEREL";
        public const string cszNameAppliRepartPriberelGlobMis = "REPART_PRIBEREL_GLOB_MIS";
        public const string cszNameAppliPriberelModele = "PRIBEREL_MODELE";
        public const string cszNameAppliMissToModele = "MISS_TO_MODELE";
        public const string cszNameAppliTmiCreerMiss02 = "TMI_CREER_MISS02";
        public const string cszNameAppliModifPriberelDetMod = "MODIF_PRIBEREL_DET_MOD";
        public const string cszNameAppliModifPriberelGlobMod = "MODIF_PRIBEREL_GLOB_MOD";
        public const string cszNameAppliModifPriberelGlobLettMissMod = "MODIF_PRIBEREL_GLOB_LETTMISS_MOD";
        public const string cszNameAppliPriberelDoss = "PRIBEREL_DOSS";
        public const string cszNameAppliCalcPeriodeMissPriberelDet = "CALC_PERIODE_MISS_PRIBEREL_DET";
        public const string cszNameAppliMissPriberelGlob = "MISS_PRIBEREL_GLOB";
        /// <summary>
        /// Two short codes without underscores, unlike most entries of this list, so a split on '_'
        /// yields one segment for them.
        /// </summary>
        public const string cszNameAppliListeFactures01 = "LSTFACT01";
        public const string cszNameAppliElementFacturationMission = "ELTFACMISS";
        public const string cszNameAppliChgtMisOneMis = "CHGT_MIS_ONE_MIS";
        public const string cszNameAppliRelevesRelanceParMail = "REL_REL_MAIL";
        public const string cszNameAppliGraphiqueModele = "GRAPHIQUE_MODELE";
        public const string cszNameAppliGraphiqueDossierMission = "GRAPHIQUE_DOS_MIS";
        public const string cszNameAppliMajLigneFacture = "MAJ_LIGNE_FACT";
        public const string cszNameAppliAffecterCollabToActDetOneMiss = "AFF_COLL_ACTDET";
        public const string cszNameAppliAffecterCollabToPriberelGlobOneMiss = "AFF_COLL_BDTGLOB";
        public const string cszNameAppliExportXlsEnvoiMailFacture = "EXP_XLS_EMAILFACT";
        public const string cszNameAppliEnregAcomptededuit02 = "ENREG_ACOMPTE_DEDUIT_02";


        /// <summary>
        /// Radical that is joined with other text to form a name; as a const its value is fixed at
        /// compile time in every caller.
        /// </summary>
        public const string cszRadicalTim01 = "Tim01";
        #endregion Constantes nom des applications


        #region Constantes nom du radical des tables
        // Radical table temporaire
        public const string cszTableNameDevisLMMission = "DevisLMMission";
        /// <summary>
        /// Names of work tables, mostly prefixed "Temp", plus two entries prefixed "view" that name
        /// views. Used as SQL identifiers they are spliced into statement text, so a change here
        /// must match the object names present in the database.
        /// </summary>
        public const string cszTableNameProduction = "Production";
        public const string cszTableNameTempPortefClient = "TempPortefClient";
        public const string cszTableNameTempTravEnCours = "TempTravEnCours";
        public const string cszTableNameTempTrvEnCoursSimp = "TempTrvEnCoursSimp";
        public const string cszTableNameTempPerfColl = "TempPerfColl";
        public const string cszTableNameTempPerfFact = "TempPerfFact";
        public const string cszTableNameTempSynthese = "TempSynthese";
        public const string cszTableNameTempSvTempsColl = "TempSvTempsColl";
        public const string cszTableNameTempSvFact = "TempSvFact";
        public const string cszTableNameTempBalAlerte = "TempBalAlerte";
        public const string cszTableNameTempGrdLivre = "TempGrdLivre";
        public const string cszTableNameTempBalAlertGrpe = "TempBalAlertGrpe";
        public const string cszTableNameTempBudgAct10 = "TempBudgAct10";
        public const string cszTableNameTempGrdLivColSyn = "TempGrdLivColSyn";
        public const string cszTableNameTempGrandLivCollMois = "TempGrandLivCollMois";
        public const string cszTableNameTempRptMisRegles = "TempRptMisRegles";
        public const string cszTableNameTempCompCA = "TempCompCA";
        public const string cszTableNameTempRptProdUser = "TempRptProdUser";
        public const string cszTableNameTempFraisMission = "TempFraisMission";
        public const string cszTableNameTempDossiers = "TempDossiers";
        public const string cszTableNameTempLettreMission = "TempLettreMission";
        public const string cszTableNameTempBalanceAgee = "TempBalanceAgee";
        public const string cszTableNameTempGrandLivre = "TempGrandLivre";
        public const string cszTableNameTempPrixColl = "TempPrixColl";
        /// <summary>
        /// These two entries name views, not tables, so code that deletes from or truncates the
        /// "Temp" work tables by name must not be given them.
        /// </summary>
        public const string cszTableNameViewTempFacture01 = "viewTempFacture01";
        public const string cszTableNameViewTempFacture02 = "viewTempFacture02";
        public const string cszTableNameTempFactuCompta = "TempFactuCompta";
        public const string cszTableNameTempEnCours = "TempEnCours";
        public const string cszTableNameTempFacture = "TempFacture";
        public const string cszTableNameTempEspaceExpert01 = "TempEspaceExpert01";
        public const string cszTableNameTempObligationLegale = "TempObligationLegale";
        public const string cszTableNameTempMissions = "TempMissions";
        public const string cszTableNameTempBudgAct02 = "TempBudgAct02";
        public const string cszTableNameTempBudgAct24 = "TempBudgAct24";
        public const string cszTableNameTempLigneFacture = "TempLigneFacture";
        public const string cszTableNameTempCtrlTemps = "TempCtrlTemps";

        // Radical alias
        public const string cszAliasNameMissionsMis01 = "Mis01";
        /// <summary>
        /// Table aliases for SQL text. Within one statement each alias must be unique, which is why
        /// two separate aliases, Col01 and Col03, exist for collaborators: the same table can then
        /// appear twice in one join under different names.
        /// </summary>
        public const string cszAliasNameDossiersDos01 = "Dos01";
        public const string cszAliasNameDossierSupplDop01 = "Dop01";
        public const string cszAliasNameDossierZonesLibresDoz01 = "Doz01";
        public const string cszAliasNameProduitsPrd01 = "Prd01";
        public const string cszAliasNameCategorieFamilleCaf01 = "Caf01";
        public const string cszAliasNameProductionPro01 = "Pro01";
        public const string cszAliasNameCollaborateursCol01 = "Col01";
        public const string cszAliasNameCollaborateursCol03 = "Col03";

        // Radical table temporaire
        public const string cszRadicalTableTempBudgAct04 = "tbq";
        /// <summary>
        /// Three-letter radicals for work-table names. All eight are pairwise distinct and all
        /// start with "t", so a name built from one of them and a suffix can be traced back by its
        /// first three letters.
        /// </summary>
        public const string cszRadicalTableTempBudgAct05 = "tbu";
        public const string cszRadicalTableTempBudgAct06 = "tbd";
        public const string cszRadicalTableTempBudgAct07 = "tbb";
        public const string cszRadicalTableTempBudgAct25 = "tbl";
        public const string cszRadicalTableTempBudgAct26 = "tbn";
        public const string cszRadicalTableTempBudgAct28 = "tbf";
        public const string cszRadicalTableTempCtrlTemps = "tcr";
        #endregion Constantes nom du radical des tables


        #region Constantes Express commercial, ...
        /// <summary>
        /// Full message text shown when a treatment cannot start. It ends with a full stop, so
        /// nothing needs to be appended to close the sentence.
        /// </summary>
        public const string cszExpressionTraitementImpossibleLancer = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
        #endregion Constantes Express commercial, ...


        #region Constantes libellé mise à jour, non renseigné, ...
        /// <summary>
        /// The first label ends with a space so that a name can follow it directly: "Mise a jour
        /// des libellés " + "Production" gives "Mise a jour des libellés Production".
        /// </summary>
        public const string cszLibelleMiseAJourLibelle = "Mise a jour des libellés ";
        public const string cszLibelleSuppressionContenuTableTempo = "Suppression contenu table temporaire";
        public const string cszLibelleRechercheDesDonnees = "Recherche des données";

        // Non renseigné
        public const string cszExpressionProprieteEtendue = "propriété étendue";
        /// <summary>
        /// Three forms of the same "not filled in" wording: full, shortened, and a form that starts
        /// with a space and is wrapped in parentheses, so "Client" +
        /// cszLibelleNonRenseigneWithParentheseAndSpace gives "Client (Non renseigné)" with no
        /// extra separator.
        /// </summary>
        public const string cszLibelleCompletNonRenseigne = "Non renseigné";
        public const string cszLibelleReduitNonRenseigne = "N.rens";
        public const string cszLibelleNonRenseigneWithParentheseAndSpace = " (Non renseigné)";
        #endregion Constantes libellé mise à jour, non renseigné, ...


        #region Constantes codes des catégories
        /// <summary>
        /// Category codes. Several are built from others: ACFO is AC followed by FO, RAFO is RA
        /// followed by FO, EXFOAC is EX followed by FOAC and EXTP is EX followed by TP, so
        /// StartsWith("AC") is also true for ACFO, ACBU and ACLI, and only an exact comparison
        /// identifies one category.
        /// </summary>
        public const string cszCodeCategorie_KM = "KM";
        public const string cszCodeCategorie_FM = "FM";
        public const string cszCodeCategorie_TP = "TP";
        public const string cszCodeCategorie_FD = "FD";
        public const string cszCodeCategorie_BU = "BU";
        public const string cszCodeCategorie_LI = "LI";
        public const string cszCodeCategorie_AN = "AN";
        public const string cszCodeCategorie_FAE = "FAE";
        public const string cszCodeCategorie_FOAC = "FOAC";
        public const string cszCodeCategorie_ACFO = "ACFO";
        public const string cszCodeCategorie_RAFO = "RAFO";
        public const string cszCodeCategorie_RA = "RA";
        public const string cszCodeCategorie_FO = "FO";
        public const string cszCodeCategorie_AC = "AC";
        public const string cszCodeCategorie_CO = "CO";
        public const string cszCodeCategorie_PR = "PR";
        public const string cszCodeCategorie_EXFOAC = "EXFOAC";
        public const string cszCodeCategorie_EXTP = "EXTP";
        public const string cszCodeCategorie_ACBU = "ACBU";
        public const string cszCodeCategorie_ACLI = "ACLI";
        public const string cszCodeCategorie_RABU = "RABU";
        public const string cszCodeCategorie_RALI = "RALI";

        /// <summary>
        /// Single-letter code "T". It is a prefix of "TP" above, so a StartsWith test on it also
        /// accepts TP; exact equality keeps the two apart.
        /// </summary>
        public const string cszCodeCategorie_T = "T";

        /// <summary>
        /// Longer category codes with underscores; unlike the short codes above, none of them is a
        /// prefix of another in this group.
        /// </summary>
        public const string cszCodeCategorie_PUISS_FISCALE_VEHIC = "PUISS_FISCALE_VEHIC";
        public const string cszCodeCategorie_FORME_JURIDIQUE = "FORME_JURIDIQUE";
        public const string cszCodeCategorie_EXTERNE = "EXTERNE";

        public const string cszCodeCategorie_RC = "RC";
        public const string cszCodeCategorie_RF = "RF";

        /// <summary>
        /// Category codes for lookup tables. Most end in NAM, but MODEVALORISATION and
        /// VALORPRODREGRPT do not, so selecting these categories by an EndsWith("NAM") test would
        /// leave those two out.
        /// </summary>
        public const string cszCodeCategorie_METIERNAM = "METIERNAM";
        public const string cszCodeCategorie_ACTGENNAM = "ACTGENNAM";
        public const string cszCodeCategorie_LOGICIELNAM = "LOGICIELNAM";
        public const string cszCodeCategorie_FRANCHISENAM = "FRANCHISENAM";
        public const string cszCodeCategorie_TYPEINTERVNAM = "TYPEINTERVNAM";
        public const string cszCodeCategorie_SALARIENAM = "SALARIENAM";
        public const string cszCodeCategorie_TRANCHECANAM = "TRANCHECANAM";
        public const string cszCodeCategorie_MODEREGLTNAM = "MODEREGLTNAM";
        public const string cszCodeCategorie_SIGNETNAM = "SIGNETNAM";
        public const string cszCodeCategorie_QUALITATIFNAM = "QUALITATIFNAM";
        public const string cszCodeCategorie_FILIERENAM = "FILIERENAM";
        public const string cszCodeCategorie_ETATDEVISNAM = "ETATDEVISNAM";
        public const string cszCodeCategorie_SITENAM = "SITENAM";
        public const string cszCodeCategorie_PACKNAM = "PACKNAM";
        public const string cszCodeCategorie_ECRITURENAM = "ECRITURENAM";
        public const string cszCodeCategorie_FACTURENAM = "FACTURENAM";
        public const string cszCodeCategorie_COEFFQUALITATNAM = "COEFFQUALITATNAM";
        public const string cszCodeCategorie_MODEVALORISATION = "MODEVALORISATION";
        public const string cszCodeCategorie_VALORPRODREGRPT = "VALORPRODREGRPT";
        public const string cszCodeCategorie_TYPEFACTURENAM = "TYPEFACTURENAM";
        public const string cszCodeCategorie_TYPEECRITURENAM = "TYPEECRITURENAM";
        public const string cszCodeCategorie_TYPE_JOU_CPTABLE = "TYPE_JOU_CPTABLE";
        public const string cszCodeCategorie_NATURE_FLUX_EDI = "NATURE_FLUX_EDI";

        #endregion Constantes codes des catégories


        #region Constante de sortieLigneProduction
        /// <summary>
        /// Product code written as one word with mixed case; an ordinal comparison makes
        /// "sortiinactif" a different code.
        /// </summary>
        public const string cszCodeProduitSortiInactif = "SortiInactif";
        #endregion Constantes de sortieLigneProduction


        #region Constantes Libellé produit
        public const string cszLibelleProdReportANouveau = "Report à Nouveau";
        #endregion Constantes Libellé produit


        #region Constantes code produit FRAIS_DEP, PEAGE, REST, TRANSP, COMMENTAIRE, ...
        /// <summary>
        /// Product code "AN", the same text as the category code cszCodeCategorie_AN; the KM
        /// product code below also equals the KM category code, so a bare "AN" or "KM" value only
        /// has meaning once it is known whether it came from a product or a category column.
        /// </summary>
        public const string cszCodeProduitAN = "AN";

        /// <summary>
        /// Expense product codes. "FRAIS DEP" contains a space, so code that splits on spaces or
        /// trims inner spaces breaks it into two words and loses the match.
        /// </summary>
        public const string cszCodeProduitFMKM_KM = "KM";
        public const string cszCodeProduitFMKM_FRAIS_DEP = "FRAIS DEP";
        public const string cszCodeProduitFMKM_PEAGE = "PEAGE";
        public const string cszCodeProduitFMKM_REST = "REST";
        public const string cszCodeProduitFMKM_TRANSP = "TRANSP";
        public const string cszCodeProduitFMKM_COMMENTAIRE = "COMMENTAIRE";

        /// <summary>
        /// Labels paired by position and name with the six codes above (KM, FRAIS DEP, PEAGE, REST,
        /// TRANSP, COMMENTAIRE); the label text does not repeat the code, so the pairing relies
        /// only on the field names.
        /// </summary>
        public const string cszLibelleProduitFMKM_KM = "Frais kilométriques";
        public const string cszLibelleProduitFMKM_FRAIS_DEP = "Autres clients";
        public const string cszLibelleProduitFMKM_PEAGE = "Péage Clients";
        public const string cszLibelleProduitFMKM_REST = "Restaurant Client";
        public const string cszLibelleProduitFMKM_TRANSP = "Dép. Clients";
        public const string cszLibelleProduitFMKM_COMMENTAIRE = "Commentaire";
        #endregion Constantes code produit FRAIS_DEP, PEAGE, REST, TRANSP, COMMENTAIRE, ...


        #region Constantes poussée, Aperçu, Imprimante, ...
        /// <summary>
        /// Output choices. P, I, E and XL start with different letters, so the first character
        /// alone tells them apart; "XL" is two characters long, so a one-character field would hold
        /// only "X".
        /// </summary>
        public const string cszTypeChoixSortiePDF = "P";
        public const string cszTypeChoixSortieImprimante = "I";
        public const string cszTypeChoixSortieEcran = "E";
        public const string cszTypeChoixSortieExcel = "XL";
        #endregion Constantes poussée, Aperçu, Imprimante, ...


        #region Constantes pour le mode de valorisation --> Collaborateur, Activité, Niveau
        /// <summary>
        /// Valuation mode codes A, C and N, each paired with the caption of the same name below;
        /// the codes are what is stored and the captions are what is shown.
        /// </summary>
        public const string cszModeValorisationActiviteCode = "A";
        public const string cszModeValorisationCollaborateurCode = "C";
        public const string cszModeValorisationNiveauCode = "N";

        public const string cszModeValorisationActiviteLibelle = "Activité";
        public const string cszModeValorisationCollaborateurLibelle = "Collaborateur";
        public const string cszModeValorisationNiveauLibelle = "Niveau - Qualification";
        #endregion Constantes pour le mode de valorisation --> Collaborateur, Activité, Niveau


        #region Constantes pour les données à recalculer dans le budget --> BudgetExistant, TempsSaisis et TempsSaisisEtBudgetes
        /// <summary>
        /// Source of the data used when a budget is recomputed. TempsSaisis is a prefix of
        /// TempsSaisisEtBudgetes, so a StartsWith test for the first also matches the second.
        /// </summary>
        public const string cszOrigDataRecondBudgetBudgetExistant = "BudgetExistant";
        public const string cszOrigDataRecondBudgetTempsSaisis = "TempsSaisis";
        public const string cszOrigDataRecondBudgetTempsSaisisEtBudgetes = "TempsSaisisEtBudgetes";
        #endregion Constantes pour les données à recalculer dans le budget --> BudgetExistant, TempsSaisis et TempsSaisisEtBudgetes

        #region Constante Acompte
        /// <summary>
        /// Deposit-related captions and messages. cszExpressionFactureEstUnAcompte ends with a full
        /// stop and a space so that another sentence can follow it directly.
        /// </summary>
        public const string cszExpressionMontantVerse = "Montant versé";
        public const string cszExpressionAcompteVerrouille = "Acompte verrouillé";
        public const string cszExpressionDateDuVersement = "Date du versement";
        public const string cszTermeAcompte = "Acompte";
        public const string cszExpressionAjoutPHF = "Ajout d'un prélèvement hors facture manuel";
        public const string cszExpressionAjoutAcompte = "Ajout d'un acompte";
        public const string cszExpressionFactureEstUnAcompte = "La facture est un acompte. ";
        public const string cszExpressionConfirmerSuppressionLigne = "Confirmez-vous la suppression de cette ligne ?";
        #endregion Constante Acompte

        /// <summary>
        /// Marker text with an underscore on each side, so Contains or Replace on it does not hit a
        /// plain word like "estamp" inside other text.
        /// </summary>
        public const string cszNameEstamp = "_estamp_";
        #region Constante pour les % fixés à 100%
        /// <summary>
        /// Whole percentage as a double, so dividing by it is done in floating point: 25 /
        /// clf100Pourcent gives 0.25, while 25 / 100 with two ints would give 0.
        /// </summary>
        public const double clf100Pourcent = 100.0;
        /// <summary>
        /// Field name used to read the application-name column; the values it is compared with are
        /// the cszVrsNomApplication constants further down.
        /// </summary>
        public const string cszNameFieldVrsNomApplication = "vrsNomApplication";
        #endregion Constante pour les % fixés à 100%

        #region Constante sur des monnaies, ...
        /// <summary>
        /// Euro label and a one-letter short code.
        /// </summary>
        public const string cszLibelleMonnaieEUR = "Euros";
        public const string cszCodeMonnaieReduitEuro = "E";

        /// <summary>
        /// The three franc currencies share the short code "F", so a stored code alone does not say
        /// which franc it is; their labels differ, and the zone codes further down
        /// (ZONE_FRANC_CFA_BCEAO, ZONE_FRANC_CFA_BEAC, ZONE_FRANC_CFP) are the values that tell
        /// them apart.
        /// </summary>
        public const string cszCodeMonnaieFrancCFA_BCEAO = "F";
        public const string cszLibelleMonnaieFrancCFA_BCEAO = "F.CFA-BCEAO";
        public const string cszLibelleMonnaiePlurielFrancCFA_BCEAO = "Franc CFA BCEAO";

        public const string cszCodeMonnaieFrancCFA_BEAC = "F";
        public const string cszLibelleMonnaieFrancCFA_BEAC = "F.CFA-BEAC";
        public const string cszLibelleMonnaiePlurielFrancCFA_BEAC = "Franc CFA BEAC";

        public const string cszCodeMonnaieFrancCFP = "F";
        public const string cszLibelleMonnaieFrancCFP = "F.CFP";
        public const string cszLibelleMonnaiePlurielFrancCFP = "Franc Pacifique";

        /// <summary>
        /// Dirham short code "Dh", two characters long unlike the other one-letter currency codes,
        /// so a field sized for one character would cut it to "D".
        /// </summary>
        public const string cszCodeMonnaieDirhamMarocain = "Dh";
        public const string cszLibelleMonnaieDirhamMarocain = "Dirham marocain";
        public const string cszLibelleMonnaiePlurielDirhamMarocain = "Dirham";
        #endregion Constante sur des monnaies, ...

        #region Constante sur des termes divers
        /// <summary>
        /// Names for the sales tax term: TGC and the dotted form T.V.A.; which one is printed
        /// depends on the country setting chosen elsewhere.
        /// </summary>
        public const string cszTermeTVANouvelleCaledonieTGC = "TGC";
        public const string cszTermeTVA_TVA = "T.V.A.";
        #endregion Constante sur des termes divers

        #region Constante pour le localisation par pays
        /// <summary>
        /// Zone codes in upper case with underscores; they are the values that separate the three
        /// currencies sharing the short code "F".
        /// </summary>
        public const string cszCodeZoneGeographiqueFrancCFA_BCEAO = "ZONE_FRANC_CFA_BCEAO";
        public const string cszCodeZoneGeographiqueFrancCFA_BEAC = "ZONE_FRANC_CFA_BEAC";
        public const string cszCodeZoneGeographiqueFrancCFP = "ZONE_FRANC_CFP";
        #endregion Constante pour le localisation par pays

        #region Constan liées à des fichiers XML - (Type)        
        /// <summary>
        /// XML file-type codes 0, 1, 4 and 5. The numbers are not consecutive, so they cannot serve
        /// directly as indexes into a four-item array; a switch or a dictionary keyed on them
        /// works.
        /// </summary>
        public const int ciTypeFileNameXmlVerrouTemporel = 0;
        public const int ciTypeFileNameXmlProdModif = 1;
        public const int ciTypeFileNameXmlAutreMdb = 4;
        public const int ciTypeFileNameXmlMajBasesMdb = 5;
        #endregion Constan liées à des fichiers XML - (Type)


        #region Constante liées à des fichiers XML - path (Type)        
        /// <summary>
        /// XML path-type codes 0, 3 and 4, again with gaps; they are a separate list from the
        /// file-type codes above, so the same number, such as 4, means a different thing in each.
        /// </summary>
        public const int ciTypeFilePathXmlCollabo = 0;
        public const int ciTypeFilePathXmlLocalBasesTemps = 3;
        public const int ciTypeFilePathXmlLocalBasesChgtMission = 4;
        #endregion Constante liées à des fichiers XML - path (Type)


        #region Constante liées à la préparation des Xml
        /// <summary>
        /// Which lines to include when preparing the XML: not sent, sent, or all; 3 is the "all"
        /// choice and covers the cases of 1 and 2 together.
        /// </summary>
        public const int ciTypeLignesEnvoyeesMdb_NonEnvoyees = 1;
        public const int ciTypeLignesEnvoyeesMdb_Envoyees = 2;
        public const int ciTypeLignesEnvoyeesMdb_Toutes = 3;
        #endregion Constante liées à la préparation des Xml


        #region Constante liées à des fichiers MP100
        /// <summary>
        /// MP100 file-type codes 1 to 3, one per file kind (third parties, firm, invoices).
        /// </summary>
        public const int ciTypeFileNameMP100Tiers = 1;
        public const int ciTypeFileNameMP100Cabinet = 2;
        public const int ciTypeFileNameMP100Factures = 3;
        #endregion Constante liées à des MP100


        #region Constante liées à la Surcharge les RTB des N° personnalisé
        /// <summary>
        /// Upper bound on records handled in one ADODB loop; stopping at 30000 records keeps a
        /// single pass from running on without end over a large recordset.
        /// </summary>
        public const int ciMaxEnregInBoucleADODB = 30000;
        #endregion Constante liées à la Surcharge les RTB des N° personnalisé


        #region Constante liées à la Surcharge les RTB des N° personnalisé
        /// <summary>
        /// Record number reserved for the mission that serves as a model.
        /// </summary>
        public const int clNoEnregMissionForModele = 1;
        #endregion Constante liées à la Surcharge les RTB des N° personnalisé


        #region Constante liées Millesime
        /// <summary>
        /// Three years in increasing order, 1950 &lt; 1990 &lt; 2060. If two of them are used as
        /// inclusive bounds, 1950 to 2060 covers 111 years.
        /// </summary>
        public const int ciAnnee1950 = 1950;
        public const int ciAnnee1990 = 1990;
        public const int ciAnnee2060 = 2060;
        #endregion Constante liées Millesime

        #region Constantes Error SQL
        /// <summary>
        /// Captions for SQL error reports.
        /// </summary>
        public const string cszLibelleErreurSQL = "Erreur SQL";
        public const string cszLibelleSqlServer = "Sql Server";
        #endregion Constantes Error SQL

        // les 'Const' se réfèrent aux templates DICOVAL.
        public const string cszTermNOM_INSTANCE = "NOM_INSTANCE";


        /// <summary>
        /// Result-type codes that all start with "RES_TCR_", so StartsWith("RES_TCR_") picks up all
        /// three while equality picks one.
        /// </summary>
        public const string cszTypeTraitGrd02ResultatTcrCompactMdb = "RES_TCR_COMPACT_MDB";
        public const string cszTypeTraitGrd02ResultatTcrRazAccRecept = "RES_TCR_RAZ_ACCRECEPT";
        public const string cszTypeTraitGrd02ResultatTcrRazChgtMission = "RES_TCR_RAZ_CHGTMISSION";


        #region Constante pour les DbCombo sur la classe ProduitDA
        /// <summary>
        /// Column names that DbCombo controls bind to. When set as DisplayMember or ValueMember of
        /// a bound combo, the text must match a column name in the bound data exactly, or the
        /// display and value cannot be resolved.
        /// </summary>
        public const string cszNameFieldPrdNomCodeProduit0001 = "prdNomCodeProduit0001";
        public const string cszNameFieldPrdCodeNomProduit0001 = "prdCodeNomProduit0001";
        public const string cszNameFieldPrdNomCodeTypeProduit0001 = "prdNomCodeTypeProduit0001";
        public const string cszNameFieldPrdCodeNomTypeProduit0001 = "prdCodeNomTypeProduit0001";

        /// <summary>
        /// Name of a text (nvarchar) form of the product record number, kept apart from the numeric
        /// column so a combo can bind to it as a string.
        /// </summary>
        public const string cszNameFieldPrdNoEnregnVarChar = "prdNoEnregnVarChar";
        #endregion Constante pour les DbCombo sur la classe ProduitDA


        #region Constante pour les DbCombo sur la classe DossierDA fieldName
        /// <summary>
        /// Field names for dossier combos, each ending in "001" to set it apart from a base column
        /// of the same stem; the suffix is part of the name and has to be kept when binding.
        /// </summary>
        public const string cszNameFieldDosFormeJuridique001 = "dosFormeJuridique001";
        public const string cszNameFieldDosApe001 = "dosApe001";
        public const string cszNameFieldDosStatutFiscal001 = "dosStatutFiscal001";
        public const string cszNameFieldDosRegimeFiscal001 = "dosRegimeFiscal001";
        public const string cszNameFieldDosVille001 = "dosVille001";
        public const string cszNameFieldDosCodePostal001 = "dosCodePostal001";

        /// <summary>
        /// Further dossier combo fields with the same "001" ending as the group above.
        /// </summary>
        public const string cszNameFieldDosDateCloture001 = "dosDateCloture001";
        public const string cszNameFieldDosGroupeDossier001 = "dosGroupeDossier001";
        public const string cszNameFieldDosResponsableEntrepriseDossier001 = "dosResponsableEntrepriseDossier001";
        public const string cszNameFieldDosInterlocuteurClientDossier001 = "dosInterlocuteurClientDossier001";

        /// <summary>
        /// Display and value names for the dossier free zones. The displayed column "dozZone_001"
        /// differs from the value column "dozZone", so a combo can show one and return the other.
        /// </summary>
        public const string cszNameFieldDossierZonesLibresDosZoneAffDbCombo = "dozZone_001";
        public const string cszNameFieldDossierZonesLibresDosZoneFieldSelectedValue = "dozZone";
        #endregion Constante pour les DbCombo sur la classe DossierDA fieldName


        #region Constante pour les DbCombo sur la classe CpfEvtActDA fieldName
        /// <summary>
        /// Field names for event and action combos, each with the cpa prefix and the 001 ending.
        /// </summary>
        public const string cszNameFieldCpaStatutEvt001 = "cpaStatutEvt001";
        public const string cszNameFieldCpaSensEvt001 = "cpaSensEvt001";
        public const string cszNameFieldCpaPrioriteEvt001 = "cpaPrioriteEvt001";
        public const string cszNameFieldCpaCategoryAct001 = "cpaCategoryAct001";
        #endregion Constante pour les DbCombo sur la classe CpfEvtActDA fieldName


        #region Constante pour les DbCombo sur la classe CclCategorieContactDA (libellé affiché, valeur pour la DbCombo, ...)
        /// <summary>
        /// Full name, GUID and record number for contact categories. When used as a combo's
        /// ValueMember, the GUID and the record number give two different keys for the same row,
        /// and code reading SelectedValue has to know which one was bound.
        /// </summary>
        public const string cszNameFieldCpcNomComplet = "cpcNomComplet";
        public const string cszNameFieldCpcGuid = "cpcGuid";
        public const string cszNameFieldCpcNoEnreg = "cpcNoEnreg";
        #endregion Constante pour les DbCombo sur la classe CpfEvtActDA fieldName


        #region Constante pour les DbCombo sur la classe ProduitTypeCtcDA  fieldName
        /// <summary>
        /// Code and label field names for the contact product type combos.
        /// </summary>
        public const string cszNameFieldCodeProduitTypeCtc001 = "prdCodeProduitTypeCtc001";
        public const string cszNameFieldLibelleProduitTypeCtc001 = "prdLibelleProduitTypeCtc001";
        #endregion Constante pour les DbCombo sur la classe ProduitTypeCtcDA fieldName


        #region Constante pour les DbCombo sur la classe FamilleRoleDA  fieldName
        /// <summary>
        /// Code and label names for role families and role products, all ending in 001.
        /// </summary>
        public const string cszNameFieldFamCodeFamilleRole001 = "famCodeFamilleRole001";
        public const string cszNameFieldFamLibelleFamilleRole001 = "famLibelleFamilleRole001";
        public const string cszNameFieldCodeProduitRole001 = "prdCodeProduitRole001";
        public const string cszNameFieldLibelleProduitRole001 = "prdLibelleProduitRole001";
        #endregion Constante pour les DbCombo sur la classe FamilleRoleDA fieldName


        #region Constante pour les DbCombo sur la table Collaborateur --> Collabo, ...  fieldName
        /// <summary>
        /// Field names for collaborator, team, dossier and other combos; the digits at the end vary
        /// between 001 and 0001 and are part of each name, so they must be written exactly.
        /// </summary>
        public const string cszNameFieldColNomCodeCollabo0001 = "colNomCodeCollabo0001";
        public const string cszNameFieldEquNomEquipeNomCodeCollabo001 = "equNomEquipeNomCodeCollabo001";

        public const string cszNameFieldDosNomCodeDossier001 = "dosNomCodeDossier001";

        public const string cszNameFieldGrpLibCodeGroupe0001 = "grpLibCodeGroupe0001";
        public const string cszNameFieldCafNomCodeCategorie001 = "cafNomCodeCategorie001";
        public const string cszNameFieldCodeStatistique001 = "CodeStatistique001";
        public const string cszNameFieldMicLibCodeMission001 = "micLibCodeMission001";
        public const string cszNameFieldMicNomCodeMission001 = "micNomCodeMission001";
        public const string cszNameFieldMimCodeMillesime001 = "mimCodeMillesime001";
        public const string cszNameFieldPttNomCodeSemaineType0001 = "pttNomCodeSemaineType0001";
        public const string cszNameFieldCalNomCodeCalendrier0001 = "calNomCodeCalendrier0001";
        public const string cszNameFieldColProfilCollaborateur0001 = "colProfilCollaborateur0001";
        public const string cszNameFieldCptLibelleCompte001 = "cptLibelleCompte001";

        public const string cszNameFieldSeaLibelleCodeSection001 = "cszNameFieldSeaLibelleCodeSection001";
        public const string cszNameFieldSeaCodeLibelleSection001 = "cszNameFieldSeaCodeLibelleSection001";
        /// <summary>
        /// Names for periodicity, comment type, day number and SEPA transfer combos; like the ones
        /// above they must equal the column names in the bound data.
        /// </summary>
        public const string cszNameFieldMbuNomCodePeriodicite001 = "mbuNomCodePeriodicite001";
        public const string cszNameFieldComCodeTypeLibelleCommentaire001 = "comCodeTypeLibelleCommentaire001";
        public const string cszNameFieldQuantieme001 = "Quantieme001";
        public const string cszNameFieldPsaDateGenerationAndNoVirement001 = "psaDateGenerationAndNoVirement001";
        #endregion Constante pour les DbCombo sur la table Collaborateur --> Collabo, ...  fieldName


        #region Constante pour les DbCombo sur la classe EvenementAction
        /// <summary>
        /// Field names used as break keys when event and action lines are grouped.
        /// </summary>
        public const string cszNameRuptureEvtActFieldLibelleLigne = "LibelleLigne";
        public const string cszNameRuptureEvtActFieldDateLigne = "DateLigne";
        public const string cszNameRuptureEvtActFieldCollabo = "Collabo";
        public const string cszNameRuptureEvtActFieldDossier = "Dossier";
        public const string cszNameRuptureEvtActFieldActivite = "Activite";
        #endregion Constante pour les DbCombo sur la classe EvenementAction

        #region Constante pour le tri d'un état avec la liste des factures
        /// <summary>
        /// Sort-choice captions for the invoice list report. All five differ, so the chosen caption
        /// can be compared directly to select the ORDER BY column.
        /// </summary>
        public const string cszListeFactureTrieeSelonCodeDossier = "Code dossier";
        public const string cszListeFactureTrieeSelonNomDossier = "Nom dossier";
        public const string cszListeFactureTrieeSelonNoFacture = "No de facture";
        public const string cszListeFactureTrieeSelonDateFacture = "Date de facture";
        public const string cszListeFactureTrieeSelonNoCompteClientFacture = "No de compte client facture";
        #endregion Constante pour le tri d'un état avec la liste des factures

        /// <summary>
        /// Caption for the standard report choice; it contains single quotes, so it has to be
        /// escaped with doubled apostrophes if it is ever written into SQL text.
        /// </summary>
        public const string cszEtatSageProductionExpertsStandard = "Etat 'Sage Production Experts' standard";

        /// <summary>
        /// Sentinel entries for combos, in masculine and feminine forms. They start with '&lt;',
        /// which in ordinal order sorts after digits but before all letters, so after an ordinal
        /// sort they come ahead of alphabetic entries.
        /// </summary>
        public const string cszAucunForQryDbcCombo = "<Aucun>";
        public const string cszAucuneForQryDbcCombo = "<Aucune>";

        /// <summary>
        /// Team role word compared against stored role text.
        /// </summary>
        public const string cszCodeResponsableEquipe = "Responsable";

        #region Constante pour les groupes de chekcbox des options des états --> certains états n'ont pas la capacité de gérer un groupe de checkbox
        /// <summary>
        /// Periodicity choices 1 to 6 with the "all" choice set at 100, well above the others, so a
        /// range test such as value &lt;= 6 covers the single periodicities and leaves out the
        /// "all" choice.
        /// </summary>
        public const int ciGrpChoixOlgPeriodiciteMensuelle = 1;
        public const int ciGrpChoixOlgPeriodiciteBimestrielle = 2;
        public const int ciGrpChoixOlgPeriodiciteTrimestrielle = 3;
        public const int ciGrpChoixOlgPeriodiciteSemestrielle = 4;
        public const int ciGrpChoixOlgPeriodiciteAnnuelle = 5;
        public const int ciGrpChoixOlgPeriodicitePonctuelle = 6;
        public const int ciGrpChoixOlgPeriodiciteToutes = 100;

        /// <summary>
        /// Keeping-of-obligations choices: by firm 1, by client 2, all 3.
        /// </summary>
        public const int ciGrpChoixTenueOlgParCabinet = 1;
        public const int ciGrpChoixTenueOlgParClient = 2;
        public const int ciGrpChoixTenueOlgToutes = 3;

        /// <summary>
        /// Sale-amount filter: equal to zero 1, not zero 2, all 3; 1 and 2 together cover every
        /// line, which is what 3 stands for.
        /// </summary>
        public const int ciGrpChoixMontantVenteLigProdEgalZero = 1;
        public const int ciGrpChoixMontantVenteLigProdDiffZero = 2;
        public const int ciGrpChoixMontantVenteLigProdToutes = 3;

        /// <summary>
        /// Most three-way filters in this region follow the same pattern: 1 and 2 are the two
        /// opposite states and 3 takes both, so code that filters can treat 3 as "no filter on this
        /// attribute".
        /// </summary>
        public const int ciGrpOlrRealiseeFaitNonFaitOlgFaite = 1;
        public const int ciGrpOlrRealiseeFaitNonFaitOlgNonFaite = 2;
        public const int ciGrpOlrRealiseeFaitNonFaitToutesOlg = 3;

        /// <summary>
        /// Planned activities done, not done, or all, with the usual 1, 2, 3 pattern.
        /// </summary>
        public const int ciGrpBudgPlannFaitNonFaitActivitesFaites = 1;
        public const int ciGrpBudgPlannFaitNonFaitActivitesNonFaites = 2;
        public const int ciGrpBudgPlannFaitNonFaitToutesActivites = 3;

        /// <summary>
        /// Where budget values come from: permanent dossier 1, billing plans 2, time budgets 3;
        /// unlike the filters above, 3 here is a third source and not "all".
        /// </summary>
        public const int ciGrpValorisationBudgetsDepuisDossierPermanent = 1;
        public const int ciGrpValorisationBudgetsDepuisPlansFacturation = 2;
        public const int ciGrpValorisationBudgetsDepuisBudgetsDesTemps = 3;

        /// <summary>
        /// Two-way choice: all legal obligations 1 or a single one 2.
        /// </summary>
        public const int ciGrpChoixObligationLegaleToutes = 1;
        public const int ciGrpChoixObligationLegaleUne = 2;

        /// <summary>
        /// Locked filter on missions in the 1, 2, 3 pattern, with 3 meaning all missions.
        /// </summary>
        public const int ciGrpMisVerrouilleeNonVerrouillee = 1;
        public const int ciGrpMisVerrouilleeVerrouillee = 2;
        public const int ciGrpMisVerrouilleeToutesLesMissions = 3;

        /// <summary>
        /// Closed filter on missions in the same pattern.
        /// </summary>
        public const int ciGrpMisClotureeNonCloturee = 1;
        public const int ciGrpMisClotureeCloturee = 2;
        public const int ciGrpMisClotureeToutesLesMissions = 3;

        /// <summary>
        /// Mission start-date filters: 1 means any date, 2 on or before a date, 3 equal to a date;
        /// unlike the state filters, 1 here is the unfiltered choice.
        /// </summary>
        public const int ciGrpMisDateDebutMissionToutesDates = 1;
        public const int ciGrpMisDateDebutMissionInfEgale = 2;
        public const int ciGrpMisDateDebutMissionEgale = 3;

        /// <summary>
        /// Mission end-date filters mirror the start-date ones, with 2 meaning on or after a date.
        /// </summary>
        public const int ciGrpMisDateFinMissionToutesDates = 1;
        public const int ciGrpMisDateFinMissionSupEgale = 2;
        public const int ciGrpMisDateFinMissionEgale = 3;

        /// <summary>
        /// Lock-date filters with 1 as the unfiltered choice and 2 and 3 as the date comparisons.
        /// </summary>
        public const int ciGrpMisDateVerrouillageMissToutes = 1;
        public const int ciGrpMisDateVerrouillageMissSupEgaleInEgale = 2;
        public const int ciGrpMisDateVerrouillageMissEgale = 3;

        /// <summary>
        /// Transferred filter on missions with 3 meaning all.
        /// </summary>
        public const int ciGrpMisTransfereeNonTransferee = 1;
        public const int ciGrpMisTransfereeTransferee = 2;
        public const int ciGrpMisTransfereeToutesLesMissions = 3;

        /// <summary>
        /// Two-way choice for firm dossiers with or without data; there is no "all" value in this
        /// group.
        /// </summary>
        public const int ciGrpDossierCabinetAvecDonnees = 1;
        public const int ciGrpDossierCabinetSansDonnees = 2;

        /// <summary>
        /// Whether the owning dossier is taken into account: 1 yes, 2 no.
        /// </summary>
        public const int ciGrpDossierProprietairePrendreEnCompte = 1;
        public const int ciGrpDossierProprietaireNePasPrendreEnCompte = 2;

        /// <summary>
        /// Archive filter on dossiers with 3 meaning all.
        /// </summary>
        public const int ciGrpDosArchiveNonArchive = 1;
        public const int ciGrpDosArchiveArchive = 2;
        public const int ciGrpDosArchiveTousLesDossiers = 3;

        /// <summary>
        /// Entities 1, dossiers 2, both 3.
        /// </summary>
        public const int ciGrpDosEntEntites = 1;
        public const int ciGrpDosEntDossiers = 2;
        public const int ciGrpDosEntEntitesEtDossiers = 3;

        /// <summary>
        /// Dossier kind filter where Devis is 4, after the "all" value 3, so in this group "all" is
        /// not the largest number and a test such as value == 3 has to be used for it.
        /// </summary>
        public const int ciGrpDosProspProdProduction = 1;
        public const int ciGrpDosProspProdProspect = 2;
        public const int ciGrpDosProspProdTousLesDossiers = 3;
        public const int ciGrpDosProspProdDevis = 4;

        /// <summary>
        /// Product lock filter with 3 meaning all products.
        /// </summary>
        public const int ciGrpPrdVerrouilleNonVerrouille = 1;
        public const int ciGrpPrdVerrouilleVerrouille = 2;
        public const int ciGrpPrdVerrouilleTousLesProduits = 3;

        /// <summary>
        /// Products with engagement-letter work no 1, yes 2, all 3.
        /// </summary>
        public const int ciGrpPrdLettMissTravMissNon = 1;
        public const int ciGrpPrdLettMissTravMissOui = 2;
        public const int ciGrpPrdLettMissTravMissTous = 3;

        /// <summary>
        /// Internal 1, external 2, both 3 for product activities.
        /// </summary>
        public const int ciGrpPrdActiviteInterne = 1;
        public const int ciGrpPrdActiviteExterne = 2;
        public const int ciGrpPrdActiviteExterneInterne = 3;

        /// <summary>
        /// Absence-reason filter on products: no 1, yes 2, all 3.
        /// </summary>
        public const int ciGrpPrdMotifAbsenceNon = 1;
        public const int ciGrpPrdMotifAbsenceOui = 2;
        public const int ciGrpPrdMotifAbsenceTous = 3;

        /// <summary>
        /// Budget lock and close filters for missions follow the 1, 2, 3 pattern with 3 meaning all
        /// missions.
        /// </summary>
        public const int ciGrpMisPriberelVerrouilleNonVerrouille = 1;
        public const int ciGrpMisPriberelVerrouilleVerrouille = 2;
        public const int ciGrpMisPriberelVerrouilleToutesLesMissions = 3;

        public const int ciGrpMisPriberelClotureNonCloture = 1;
        public const int ciGrpMisPriberelClotureCloture = 2;
        public const int ciGrpMisPriberelClotureToutesLesMissions = 3;

        /// <summary>
        /// Periodicity use: time budgets 1, billing plan 2, all 3.
        /// </summary>
        public const int ciGrpMbuPeriodiciteBudgetsTemps = 1;
        public const int ciGrpMbuPeriodicitePlanFacturation = 2;
        public const int ciGrpMbuPeriodiciteToutesLesPeriodicites = 3;

        /// <summary>
        /// Whether a periodicity was set automatically: yes 1, no 2, all 3; here yes comes first,
        /// the opposite order from several groups above, so the number has to be read with its own
        /// field name.
        /// </summary>
        public const int ciGrpMbubuPeriodiciteDefinieAutomatiquementOui = 1;
        public const int ciGrpMbubuPeriodiciteDefinieAutomatiquementNon = 2;
        public const int ciGrpMbubuPeriodiciteDefinieAutomatiquementToutes = 3;

        /// <summary>
        /// Missions with engagement-letter code yes 1, no 2, all 3, the yes-first order.
        /// </summary>
        public const int ciGrpMicMissionCodeLettreMissionOui = 1;
        public const int ciGrpMicMissionCodeLettreMissionNon = 2;
        public const int ciGrpMicMissionCodeLettreMissionToutesMissions = 3;

        /// <summary>
        /// Archive filter on billing groups with 3 meaning all.
        /// </summary>
        public const int ciGrpGroupeFactArchiveNonArchive = 1;
        public const int ciGrpGroupeFactArchiveArchive = 2;
        public const int ciGrpGroupeFactArchiveTousLesGroupes = 3;

        /// <summary>
        /// Break levels for budget reports, six distinct values from 1 to 6.
        /// </summary>
        public const int ciGrpRuptureEtatPriberelMission = 1;
        public const int ciGrpRuptureEtatPriberelActivite = 2;
        public const int ciGrpRuptureEtatPriberelCollabo = 3;
        public const int ciGrpRuptureEtatPriberelRespDoss = 4;
        public const int ciGrpRuptureEtatPriberelExpCompt = 5;
        public const int ciGrpRuptureEtatPriberelGroupeFactAndMission = 6;

        /// <summary>
        /// Valuation mode choices for budget reports: collaborator 1, activity 2, level 3. The text
        /// codes for the same modes are cszModeValorisation... ("C", "A", "N"), and these numbers
        /// do not follow that order.
        /// </summary>
        public const int ciGrpModeValorisationEtatPriberelCollaborateur = 1;
        public const int ciGrpModeValorisationEtatPriberelActivite = 2;
        public const int ciGrpModeValorisationEtatPriberelNiveau = 3;

        /// <summary>
        /// A single value, 2, for the gap between budget and actual time.
        /// </summary>
        public const int ciGrpEcartPriberelTempsRealisesEcartBudgReel = 2;

        /// <summary>
        /// Day-number choice: one day number 2, all 101; the "all" value is set far from the single
        /// choice, as in the periodicity group that follows.
        /// </summary>
        public const int ciGrpQuantiemeOneQuantieme = 2;
        public const int ciGrpQuantiemeAllQuantieme = 101;

        /// <summary>
        /// Periodicity choice for budgets: one 1, all 101.
        /// </summary>
        public const int ciGrpPeriodiciteBuaTacOnePeriodicite = 1;
        public const int ciGrpPeriodiciteBuaTacAllPeriodicite = 101;

        /// <summary>
        /// Mission code selection: all 1, one 2, a lower-to-upper range 3; the label, year and
        /// product groups that follow use the same three numbers for the same three choices.
        /// </summary>
        public const int ciGrpCodeMissionAllCodeMission = 1;
        public const int ciGrpCodeMissionOneCodeMission = 2;
        public const int ciGrpCodeMissionBorneInfSup = 3;

        public const int ciGrpLibelleMissionAllLibelleMission = 1;
        public const int ciGrpLibelleMissionOneLibelleMission = 2;
        public const int ciGrpLibelleMissionBorneInfSup = 3;

        public const int ciGrpCodeMillesimeAllCodeMillesime = 1;
        public const int ciGrpCodeMillesimeOneCodeMillesime = 2;
        public const int ciGrpCodeMillesimeBorneInfSup = 3;

        public const int ciGrpProduitAllProduits = 1;
        public const int ciGrpProduitOneProduit = 2;
        public const int ciGrpProduitBorneInfSup = 3;

        /// <summary>
        /// Detail printing: none 0, detail 1, nothing at 101; 0 and 101 are separate values that a
        /// test has to tell apart.
        /// </summary>
        public const int ciGrpImprimerDetailEtatPriberelAucun = 0;
        public const int ciGrpImprimerDetailEtatPriberelDetail = 1;
        public const int ciGrpImprimerDetailEtatPriberelRien = 101;

        /// <summary>
        /// Month, quarter or year grouping for budget reports, 1 to 3, with 0 for none.
        /// </summary>
        public const int ciGrpMoisTrimestreAnEtatPriberelAucun = 0;
        public const int ciGrpMoisTrimestreAnEtatPriberelMois = 1;
        public const int ciGrpMoisTrimestreAnEtatPriberelTrimestre = 2;
        public const int ciGrpMoisTrimestreAnEtatPriberelAn = 3;

        /// <summary>
        /// Two groups share this region: dossiers and billing groups each use 1 for all, 2 for one
        /// and 3 for a range, so the same numbers apply to both and only the field name tells which
        /// selection is meant.
        /// </summary>
        public const int ciGrpDosAllDossiers = 1;
        public const int ciGrpDosOneDossier = 2;
        public const int ciGrpDosDossierBorneInfSup = 3;
        public const int ciGrpDosAllGroupesFacturation = 1;
        public const int ciGrpDosOneGroupeFacturation = 2;
        public const int ciGrpDosGroupeFacturationBorneInfSup = 3;


        /// <summary>
        /// Invoiced filter on production lines: not invoiced 1, invoiced 2, all 3.
        /// </summary>
        public const int ciGrpLignesNonFactureesLigProd01NonFacturees = 1;
        public const int ciGrpLignesNonFactureesLigProd01Facturees = 2;
        public const int ciGrpLignesNonFactureesLigProd01Toutes = 3;

        /// <summary>
        /// Non-billable filter: 1 excludes non-billable lines, 2 keeps only them, 3 takes all.
        /// </summary>
        public const int ciGrpLignesNonFacturablesLigProdHorsNonFacturables = 1;
        public const int ciGrpLignesNonFacturablesLigProdNonFacturables = 2;
        public const int ciGrpLignesNonFacturablesLigProdToutes = 3;

        /// <summary>
        /// Already-invoiced filter in the same exclude, only, all pattern.
        /// </summary>
        public const int ciGrpLignesDejaFactureesLigProdHorsDejaFacturees = 1;
        public const int ciGrpLignesDejaFactureesLigProdDejaFacturees = 2;
        public const int ciGrpLignesDejaFactureesLigProdToutes = 3;

        /// <summary>
        /// Carried-forward filter on production lines in the exclude, only, all pattern.
        /// </summary>
        public const int ciGrpLignesRepriseANouveauxLigProdHorsRepriseAN = 1;
        public const int ciGrpLignesRepriseANouveauxLigProdRepriseAN = 2;
        public const int ciGrpLignesRepriseANouveauxLigProdToutes = 3;

        /// <summary>
        /// Carried-forward filter on invoices in the same pattern.
        /// </summary>
        public const int ciGrpFacturesRepriseANouveauxFactHorsRepriseAN = 1;
        public const int ciGrpFacturesRepriseANouveauxFactRepriseAN = 2;
        public const int ciGrpFacturesRepriseANouveauxFactToutes = 3;

        /// <summary>
        /// Gap between production and invoice: all amounts 1, gap above 2, gap below 3.
        /// </summary>
        public const int ciGrpLignesEcartSofProductionFactureTousMontants = 1;
        public const int ciGrpLignesEcartSofProductionFactureEcartSup = 2;
        public const int ciGrpLignesEcartSofProductionFactureEcartInf = 3;

        /// <summary>
        /// Which production figure a report shows: count 1, total sale price 2, total cost price 3.
        /// </summary>
        public const int ciGrpChoixDataEtatSortieProNombre = 1;
        public const int ciGrpChoixDataEtatSortieProPrixVenteTotal = 2;
        public const int ciGrpChoixDataEtatSortieProPrixRevientTotal = 3;

        /// <summary>
        /// Two-way choices with or without a given invoice kind: off-invoice debits, deposit
        /// invoices and draft invoices each use 1 for with and 2 for without.
        /// </summary>
        public const int ciGrpChoixPrlvtHorsFactAvecPHF = 1;
        public const int ciGrpChoixPrlvtHorsFactSansPHF = 2;

        public const int ciGrpChoixFactureAcompteAvec = 1;
        public const int ciGrpChoixFactureAcompteSans = 2;

        public const int ciGrpChoixFactureProjetAvecFactureProjet = 1;
        public const int ciGrpChoixFactureProjetSansFactureProjet = 2;

        /// <summary>
        /// Invalid-quote filter: yes 1, no 2, all 3, the yes-first order.
        /// </summary>
        public const int ciGrpDevisInvalidesOui = 1;
        public const int ciGrpDevisInvalidesNon = 2;
        public const int ciGrpDevisInvalidesTous = 3;

        /// <summary>
        /// Expired-quote filter with the same yes, no, all numbers.
        /// </summary>
        public const int ciGrpDevisExpiresOui = 1;
        public const int ciGrpDevisExpiresNon = 2;
        public const int ciGrpDevisExpiresTous = 3;

        /// <summary>
        /// Budget management type filter with five values: detailed 1, global 2, none 3, not filled
        /// in 4, all 5; the three text codes PRIBEREL_DETAILLE, PRIBEREL_GLOBAL and PRIBEREL_SANS
        /// cover only 1 to 3.
        /// </summary>
        public const int ciGrpTypeGestionBudgetMissionFrmDetaille = 1;
        public const int ciGrpTypeGestionBudgetMissionFrmGlobal = 2;
        public const int ciGrpTypeGestionBudgetMissionFrmSans = 3;
        public const int ciGrpTypeGestionBudgetMissionFrmNonRenseigne = 4;
        public const int ciGrpTypeGestionBudgetMissionFrmTous = 5;

        /// <summary>
        /// What data a mission saved on a model carries, starting at 0 for no data; 4 names the
        /// combination of budget, billing and engagement-letter data, and it is a value of its own,
        /// not the sum of 1, 2 and 3.
        /// </summary>
        public const int ciGrpEnregMissOnModWithNoDatasFrm = 0;
        public const int ciGrpEnregMissOnModWithDatasPriberelFrm = 1;
        public const int ciGrpEnregMissOnModWithDatasFacturationFrm = 2;
        public const int ciGrpEnregMissOnModWithDatasLettreMissionFrm = 3;
        public const int ciGrpEnregMissOnModWithDatasPriberelFactuLettMissFrm = 4;

        /// <summary>
        /// Lock filter on invoices and off-invoice debits with 3 meaning all invoices.
        /// </summary>
        public const int ciGrpFacturePHFVerrouilleeNonVerrouillee = 1;
        public const int ciGrpFacturePHFVerrouilleeVerrouillee = 2;
        public const int ciGrpFacturePHFVerrouilleeToutesLesFactures = 3;
        #endregion Constante pour les groupes de chekcbox des options des états --> certains états n'ont pas la capacité de gérer un groupe de checkbox


        #region Constantes pour les paramètres OOA
        /// <summary>
        /// One-letter status code stored in a parameter field.
        /// </summary>
        public const string cszPamEtatCloture = "C";
        #endregion Constantes pour les paramètres OOA


        #region Constantes pour les comptes clients --> Fournisseur (GI --> F), Client (GI --> C)
        /// <summary>
        /// Status letter "R"; it sits in the region of account types but is a status code, separate
        /// from F and C.
        /// </summary>
        public const string cszPamEtatReporte = "R";

        /// <summary>
        /// Account type letters: F for supplier, C for client. The same letter C is also used below
        /// for a comment type and a data type, each in its own field.
        /// </summary>
        public const string cszCptTypeFournisseur = "F";
        public const string cszCptTypeClient = "C";
        #endregion Constantes pour les comptes clients --> Fournisseur (GI --> F), Client (GI --> C)


        #region Constantes pour les commentaires --> Commentaire ou libellé
        /// <summary>
        /// Comment kind: C for comment, L for label.
        /// </summary>
        public const string cszCptTypeCommentaireCommentaire = "C";
        public const string cszCptTypeCommentaireLibelle = "L";
        #endregion Constantes pour les commentaires --> Commentaire ou libellé

        /// <summary>
        /// Data-type letter C; a separate field from the account and comment letters with the same
        /// text.
        /// </summary>
        public const string cszTydTypeDonnee_C = "C";

        /// <summary>
        /// Type letters P and F for a separate field; "F" here has no link to the supplier letter
        /// above.
        /// </summary>
        public const string cszTpcType_P = "P";
        public const string cszTpcType_F = "F";


        #region Constantes des comptes pour les journaux
        /// <summary>
        /// Account choices for journals, eight distinct values from 1 to 8; 3 and 4 each cover more
        /// than one account root, as their names say.
        /// </summary>
        public const int ciChoixCompteTiers = 1;
        public const int ciChoixCompteFournisseur = 2;
        public const int ciChoixCompteTiersAndFD_467 = 3;
        public const int ciChoixCompteRacine7Or4Or625 = 4;
        public const int ciChoixCompteACFO_48 = 5;
        public const int ciChoixCompteFD_46 = 6;
        public const int ciChoixCompteRC = 7;
        public const int ciChoixCompteRF = 8;

        /// <summary>
        /// Account number roots compared as text prefixes. Several overlap: "4" is a prefix of
        /// "467", "48", "46" and "4191", and "46" is a prefix of "467", so account 467000 matches
        /// the roots "4", "46" and "467"; code picking one root has to test the longest root first.
        /// </summary>
        public const string cszCompteRacine7 = "7";
        public const string cszCompteRacine4 = "4";
        public const string cszCompteRacine625 = "625";
        public const string cszCompteRacineForTiersFD467 = "467";
        public const string cszCompteRacineForACFO48 = "48";
        public const string cszCompteRacineForFD46 = "46";
        /// <summary>
        /// Roots 709 and 665 start with 7 and 6, so an account matching one of them also matches
        /// the root "7" or, when roots starting with 6 are tested, the longer root has to be tried
        /// first; "665" does not start with "625".
        /// </summary>
        public const string cszCompteRacineForRC709 = "709";
        public const string cszCompteRacineForRF665 = "665";
        /// <summary>
        /// Four-digit roots; "4191" starts with "4", so it also passes a test against
        /// cszCompteRacine4.
        /// </summary>
        public const string cszCompteRacineForMA = "3421";
        public const string cszCompteRacineAcompteTiers4191 = "4191";
        #endregion Constantes des comptes pour les journaux


        #region Constantes pour les types de dossiers --> Production, Devis et Prospect
        /// <summary>
        /// Dossier type words stored as text; "Production" here equals cszTableNameProduction, but
        /// the two are separate fields used in separate places.
        /// </summary>
        public const string cszDosTypeProduction = "Production";
        public const string cszDosTypeProspect = "Prospect";
        public const string cszDosTypeDevis = "Devis";
        #endregion Constantes pour les types de dossiers --> Production, Devis et Prospect


        #region Constantes pour les pertes ou gains FIELD_NAME.
        /// <summary>
        /// Field selectors for gains and losses: 1 picks the record-number field and 100 marks a
        /// field-number value set apart from it.
        /// </summary>
        public const int ciFieldPteNoEnregPrdRegrpt = 1;
        public const int ciFieldPteNoField = 100;
        #endregion // Constantes pour les pertes ou gains FIELD_NAME.




        #region Constantes brackets {...}
        /// <summary>
        /// Key names for the transaction-journal description. Two of the keys start in lower case
        /// (nomLogique, pathFileName, sizeFile) and the others in upper case; as keys in XML or in
        /// a case-sensitive dictionary the exact case has to be kept.
        /// </summary>
        public const string cszJournTransacFileLogTransactions = "FileLogTransactions";
        public const string cszJournTransacFileDatas = "FileDatas";
        public const string cszJournTransacTypeFileDataBaseGI = "TypeFileDataBaseGI";
        public const string cszJournTransacNomLogique = "nomLogique";
        public const string cszJournTransacPathFileName = "pathFileName";
        public const string cszJournTransacSizeFile = "sizeFile";
        /// <summary>
        /// Placeholder database name, one word with no spaces, written where no real database name
        /// is known yet.
        /// </summary>
        public const string cszDataBaseNameADefinir = "BaseADefinir";
        #endregion Constantes brackets {...}


        #region Constantes Libelle Sql Express --> 2005, 2008, ...
        /// <summary>
        /// Captions for SQL Server Express editions, each "Sql Express " followed by a year; they
        /// are only shown to users and compared as text.
        /// </summary>
        public const string cszLibelleSqlExpress2005 = "Sql Express 2005";
        public const string cszLibelleSqlExpress2008 = "Sql Express 2008";
        public const string cszLibelleSqlExpress2012 = "Sql Express 2012";
        public const string cszLibelleSqlExpress2014 = "Sql Express 2014";
        public const string cszLibelleSqlExpress2016 = "Sql Express 2016";
        public const string cszLibelleSqlExpress2017 = "Sql Express 2017";
        public const string cszLibelleSqlExpress2019 = "Sql Express 2019";
        public const string cszLibelleSqlExpress2022 = "Sql Express 2022";
        #endregion Constantes Libelle Sql Express --> 2005, 2008, ...


        #region Constantes Radical de fichiers, ...
        /// <summary>
        /// File-name radical ending with a dot, so a number or extension joins directly:
        /// "maj.base." + "12" gives "maj.base.12".
        /// </summary>
        public const string cszRadicalFileNameMajBase = "maj.base.";
        #endregion Constantes Radical de fichiers, ...


        #region Constantes de fichier --> Xml, Doc, Htm, Exe
        /// <summary>
        /// Application names stored in the version table. Five of them come in pairs where "Fin" is
        /// put in front of another value: "Fin" + cszVrsNomApplicationLIB equals
        /// cszVrsNomApplicationFinLIB, and the same holds for GestCab, EE, PRIBEREL and SDE.
        /// </summary>
        public const string cszVrsNomApplicationGestCab = "GestCab";
        public const string cszVrsNomApplicationFinLIB = "FinLIB";
        public const string cszVrsNomApplicationFinGestCab = "FinGestCab";
        public const string cszVrsNomApplicationFinEE = "FinEE";
        public const string cszVrsNomApplicationFinPRIBEREL = "FinPRIBEREL";
        public const string cszVrsNomApplicationFinSDE = "FinSDE";
        public const string cszVrsNomApplicationBO = "BO";
        public const string cszVrsNomApplicationTSQL = "TSQL";
        public const string cszVrsNomApplicationFK = "FK";
        public const string cszVrsNomApplicationTemp = "Temp";
        public const string cszVrsNomApplicationPRIBEREL = "PRIBEREL";
        public const string cszVrsNomApplicationSDE = "SDE";
        public const string cszVrsNomApplicationEE = "EE";
        public const string cszVrsNomApplicationLIB = "LIB";
        public const string cszVrsNomApplicationRadRef = "RadRef";
        public const string cszVrsNomApplicationLibTSQL = "LibTSQL";
        public const string cszVrsNomApplicationLibTables = "LibTables";
        public const string cszVrsNomApplicationQuartz = "Quartz";

        /// <summary>
        /// Processor architecture words as Windows reports them in the PROCESSOR_ARCHITECTURE
        /// environment variable; "AMD64" is upper case and "x86" lower case, so an ordinal
        /// comparison must keep that case.
        /// </summary>
        public const string cszProcessorArchitecturex86 = "x86";
        public const string cszProcessorArchitectureAmd64 = "AMD64";
        #endregion Constantes de fichier --> Xml, Doc, Htm, Exe


        #region Constantes type Ecriture pour préparation --> plutot pour les comptables
        /// <summary>
        /// Three distinct selectors for parts of a structure-update key: application name 1,
        /// version number 2, internal number 3.
        /// </summary>
        public const int ciMajStruBaseNomAppli = 1;
        public const int ciMajStruBaseNoVersion = 2;
        public const int ciMajStruBaseNoInterne = 3;
        #endregion Constantes type Ecriture pour préparation --> plutot pour les comptables


        #region Constantes pour les activités rélisées non prévues
        /// <summary>
        /// Label for activities that were carried out without being planned.
        /// </summary>
        public const string cszNameActiviteCouranteForPriberel = "Activité courante";
        #endregion Constantes pour les activités rélisées non prévues


        #region Constantes Périodicité Mbu --> Ponctuelle, ...
        /// <summary>
        /// Periodicity codes in lower case; an ordinal comparison with "Mensuelle" or "MENSUELLE"
        /// fails, so stored values must be in the same case.
        /// </summary>
        public const string cszCodePeriodiciteMbuPonctuelle = "ponctuelle";
        public const string cszCodePeriodiciteMbuHebdomadaire = "hebdomadaire";
        public const string cszCodePeriodiciteMbuMensuelle = "mensuelle";
        public const string cszCodePeriodiciteMbuTrimestrielle = "trimestrielle";
        public const string cszCodePeriodiciteMbuSemestrielle = "semestrielle";
        public const string cszCodePeriodiciteMbuAnnuelle = "annuelle";
        #endregion Constantes Périodicité Mbu --> Ponctuelle, ...


        #region Constantes Type d'impression des lignes de factures --> SANS, LIB_LFA, ...
        /// <summary>
        /// Printing modes for invoice line labels: none, label from the line, or free text.
        /// </summary>
        public const string cszImprFactureLibelleLignesFacturesSans = "SANS";
        public const string cszImprFactureLibelleLignesFacturesLibLfa = "LIB_LFA";
        public const string cszImprFactureLibelleLignesFacturesLibre = "LIBRE";
        #endregion Constantes Type d'impression des lignes de factures --> SANS, LIB_LFA, ...


        #region Constantes Nom du type de gestion du Budget d'une mission --> Détaillé, Global, ...
        /// <summary>
        /// Text codes of the three budget types. Their labels follow, plus labels for "not filled
        /// in" and "all", which have numeric choices (4 and 5 in the budget-type group above) but
        /// no text code.
        /// </summary>
        public const string cszCodeTypeGestionBudgetMissionPRIBEREL_DETAILLE = "PRIBEREL_DETAILLE";
        public const string cszCodeTypeGestionBudgetMissionPRIBEREL_GLOBAL = "PRIBEREL_GLOBAL";
        public const string cszCodeTypeGestionBudgetMissionPRIBEREL_SANS = "PRIBEREL_SANS";

        public const string cszLibelleTypeGestionBudgetMissionDetaille = "Détaillé";
        public const string cszLibelleTypeGestionBudgetMissionGlobal = "Global";
        public const string cszLibelleTypeGestionBudgetMissionSans = "Sans";
        public const string cszLibelleTypeGestionBudgetMissionNonRenseigne = "Non renseigné";
        public const string cszLibelleTypeGestionBudgetMissionTous = "Tous";
        #endregion Constantes Nom du type de gestion du Budget d'une mission --> Détaillé, Global, ...


        /// <summary>
        /// Application code for plannings, upper case like the other codes.
        /// </summary>
        public const string cszParCodeApplicationPlannings = "PLANNINGS";


        #region Constantes pour le paramètres Plannings, ...
        /// <summary>
        /// Day window for plannings: 15 days before and 4 after; counting the day itself, the
        /// window spans 20 days.
        /// </summary>
        public const int ciParPlanningsNbreJourAvant = 15;
        public const int ciParPlanningsNbreJourApres = 4;


        /// <summary>
        /// Month counts for budgets. 48 months is four years for a global budget, 4 months are
        /// added to it in another calculation, 18 is the longest periodicity allowed and 12 is the
        /// default length of a model budget.
        /// </summary>
        public const int ciPriberelDureeMaximumPeriodiciteMbuPriberel = 18;
        public const int ciPriberelDureeNbreMoisMaxPRIBEREL_GLOBAL = 48;
        public const int ciPriberelNbreMoisPlus4MoisPRIBEREL_GLOBAL = 4;
        public const int ciPriberelNbreMoisDefaultInBudgetForModele = 12;
        #endregion Constantes pour le paramètres Plannings, ...


        #region Constantes pour les Libellé concernant les puissances fiscales
        /// <summary>
        /// Validation messages. The last three differ only in whether they name the code, the label
        /// or both, so the right one follows from which of the two fields failed the numeric-only
        /// check.
        /// </summary>
        public const string cszLibelleCodeSansCaracteresAccentues = "Il ne peut pas avoir des caractères accentués.";
        public const string cszLibelleErrorOnCodeOrLibellePuissanceFiscale = "Le code et le libellé de la puissance fiscale ne peuvent avoir que des caractères numériques.";
        public const string cszLibelleErrorOnCodePuissanceFiscale = "Le code de la puissance fiscale ne peut avoir que des caractères numériques.";
        public const string cszLibelleErrorOnLibellePuissanceFiscale = "Le libellé de la puissance fiscale ne peut avoir que des caractères numériques.";
        #endregion Constantes pour les Libellé concernant les puissances fiscales


        #region Constantes pour les libéllés dans les menus
        /// <summary>
        /// Menu captions for valuing a mission's activities or its budget.
        /// </summary>
        public const string cszNameMenuValoriserActivitesMission = "Valoriser les activités de la mission";
        public const string cszNameMenuValoriserBudgetMission = "Valoriser le budget de la mission";
        #endregion Constantes pour les libéllés dans les menus


        #region Constantes pour les Plans de charge --> Type, ...
        /// <summary>
        /// Before and after choices: upper-case codes for storage and captions for display.
        /// </summary>
        public const string cszCodePlgTypeAvantApresAvant = "AVANT";
        public const string cszCodePlgTypeAvantApresApres = "APRES";

        public const string cszLibellePlgTypeAvantApresAvant = "Avant";
        public const string cszLibellePlgTypeAvantApresApres = "Après";



        /// <summary>
        /// Period captions in start and end pairs, in the same order as the four period codes below
        /// (calendar year, mission, mission budget, activity budgets).
        /// </summary>
        public const string cszLibellePlgTypePeriodeDateDebutAnneeCivile = "Date début année civile";
        public const string cszLibellePlgTypePeriodeDateFinAnneeCivile = "Date fin année civile";

        public const string cszLibellePlgTypePeriodeDateDebutMission = "Date début mission";
        public const string cszLibellePlgTypePeriodeDateFinMission = "Date fin mission";

        public const string cszLibellePlgTypePeriodeDateDebutMissionBudget = "Date début budget mission";
        public const string cszLibellePlgTypePeriodeDateFinMissionBudget = "Date fin budget mission";

        public const string cszLibellePlgTypePeriodeDateDebutBudgetLigneActivite = "Date début budget - ligne d'activité";
        public const string cszLibellePlgTypePeriodeDateFinBudgetLigneActivite = "Date fin budget - ligne d'activité";

        /// <summary>
        /// Four period codes, one per pair of captions above.
        /// </summary>
        public const string cszCodePlgTypePeriodeDatesAnneeCivile = "DATES_ANNEE_CIVILE";
        public const string cszCodePlgTypePeriodeDatesMission = "DATES_MISSION";
        public const string cszCodePlgTypePeriodeDatesMissionBudget = "DATES_MISSION_BUDGET";
        public const string cszCodePlgTypePeriodeDatesBudgetsActivites = "DATES_BUDGETS_ACTIVITES";

        /// <summary>
        /// Start or end of a period, as upper-case codes.
        /// </summary>
        public const string cszCodePlgTypeDebutFinPeriodeDebut = "DEBUT";
        public const string cszCodePlgTypeDebutFinPeriodeFin = "FIN";
        #endregion Constantes pour les Plans de charge --> Type, ...


        #region Constantes de l'origine des données du Budget(ProTpsRealisé) --> PRO, FAC, PTN, ...
        /// <summary>
        /// Origin codes of budget data. Several are compound: TAC_TAG joins TAC and TAG with an
        /// underscore, and PTC_PTN, PTA_PCA and PSC_ARG are built the same way. The PAM_DU_MOIS
        /// codes share their start, so StartsWith("PAM_DU_MOIS") matches three of them and only
        /// equality picks one.
        /// </summary>
        public const string cszTbaOrigDataPRO = "PRO";
        public const string cszTbaOrigDataFAC = "FAC";
        public const string cszTbaOrigDataPTN = "PTN";
        public const string cszTbaOrigDataPCA = "PCA";
        public const string cszTbaOrigDataARG = "ARG";
        public const string cszTbaOrigDataBUA = "BUA";
        public const string cszTbaOrigDataBAG = "BAG";
        public const string cszTbaOrigDataPAM_SUR_LE_MOIS = "PAM_SUR_LE_MOIS";
        public const string cszTbaOrigDataTAC_TAG = "TAC_TAG";
        public const string cszTbaOrigDataPTC_PTN = "PTC_PTN";
        public const string cszTbaOrigDataPTA_PCA = "PTA_PCA";
        public const string cszTbaOrigDataPSC_ARG = "PSC_ARG";
        public const string cszTbaOrigDataTAC = "TAC";
        public const string cszTbaOrigDataTAG = "TAG";
        public const string cszTbaOrigDataANP = "ANP";
        public const string cszTbaOrigDataPAM_DU_MOIS = "PAM_DU_MOIS";
        public const string cszTbaOrigDataPAM_DU_MOIS_REPORT = "PAM_DU_MOIS_REPORT";
        public const string cszTbaOrigDataPAM_DU_MOIS_CLOTURE = "PAM_DU_MOIS_CLOTURE";
        #endregion Constantes de l'origine des données du Budget(ProTpsRealisé) --> PRO, FAC, PTN, ...


        /// <summary>
        /// Caption for current activities, the plural of cszNameActiviteCouranteForPriberel.
        /// </summary>
        public const string cszRenvLibelleActivitesCourantes = "Activités courantes";

        #region Constantes des noms par défaut des sortieLigneProduction --> PriberelListeMissionsDossier, ...
        /// <summary>
        /// Default base names for PDF reports, numbered 01 to 07 and all distinct; they have no
        /// extension, so one must be added when a file is written.
        /// </summary>
        public const string cszRenvNameDefaultForEtatPdf01 = "PriberelListeMissionsDossier";
        public const string cszRenvNameDefaultForEtatPdf02 = "PriberelListeActivitesMissionsDossier";
        public const string cszRenvNameDefaultForEtatPdf03 = "ElementsFacturation";
        public const string cszRenvNameDefaultForEtatPdf04 = "SaisieDesTempsTP";
        public const string cszRenvNameDefaultForEtatPdf05 = "SaisieDesTempsFD";
        public const string cszRenvNameDefaultForEtatPdf06 = "FraisDeMission";
        public const string cszRenvNameDefaultForEtatPdf07 = "PrlvtSepa";
        #endregion Constantes des noms par défaut des sortieLigneProduction --> PriberelListeMissionsDossier, ...


        #region Constantes pour le type des alertes
        /// <summary>
        /// Alert type captions, four distinct words.
        /// </summary>
        public const string cszRenvLibelleForAlertesAlerte = "Alerte";
        public const string cszRenvLibelleForAlertesBudget = "Budget";
        public const string cszRenvLibelleForAlertesReport = "Report";
        public const string cszRenvLibelleForAlertesPlanning = "Planning";
        #endregion Constantes pour le type des alertes
        #region Constantes Nom des informations bancaires --> Banque Virement paye, Banque Gestion Cabinet, ...
        /// <summary>
        /// Bank information captions and their short codes, paired by name: PAYE for the payroll
        /// transfer bank and GESCAB for the firm's own bank.
        /// </summary>
        public const string cszLibelleInformationsBancairesVirementPaye = "Banque Virement paye";
        public const string cszLibelleInformationsBancairesGestionCabinet = "Banque Gestion Cabinet";

        public const string cszCodeInformationsBancairesVirementPaye = "PAYE";
        public const string cszCodeInformationsBancairesGestionCabinet = "GESCAB";
        #endregion Constantes Nom des informations bancaires --> Banque Virement paye, Banque Gestion Cabinet, ...


        #region Constantes des types de paiement --> Paiement récurrent / répétitif, ...
        /// <summary>
        /// SEPA payment kinds: captions for recurring or one-off payments, then captions for the
        /// four sequence positions, one-off, first, next and last.
        /// </summary>
        public const string cszLibelleTypePaiementSepaSignetRecurrent = "Paiement récurrent / répétitif";
        public const string cszLibelleTypePaiementSepaSignetPonctuel = "Paiement ponctuel";

        public const string cszLibelleTypeSepaPonctuel = "Ponctuel";
        public const string cszLibelleTypeSepaPremier = "Premier (Initial)";
        public const string cszLibelleTypeSepaSuivant = "Suivant (Récurrent)";
        public const string cszLibelleTypeSepaDernier = "Dernier (Final)";

        /// <summary>
        /// SEPA sequence-type codes from the ISO 20022 direct-debit messages: OOFF for a one-off
        /// debit, FRST for the first of a series, RCUR for the next ones and FNAL for the last. The
        /// payment file has to carry them exactly, in upper case.
        /// </summary>
        public const string cszCodeTypeSepaPonctuel = "OOFF";
        public const string cszCodeTypeSepaPremier = "FRST";
        public const string cszCodeTypeSepaSuivant = "RCUR";
        public const string cszCodeTypeSepaDernier = "FNAL";
        #endregion Constantes des types de paiement --> Paiement récurrent / répétitif, ...


        #region Constantes des types de paiement --> Paiement récurrent / répétitif, ...
        /// <summary>
        /// Captions for the reset checkboxes; the first is split across two source lines but is one
        /// string.
        /// </summary>
        public const string cszLibelleForChkRazLettreMissionDevisPMDossiers
            = "Effacer les données lettre de mission / devis des dossiers";
        public const string cszLibelleForChkRazModeleMissionDevisPM = "Effacer les modèles de devis (lettre de mission)";
        #endregion Constantes des types de paiement --> Paiement récurrent / répétitif, ...


        /// <summary>
        /// Captions and group titles for the debit, history and periodicity screens.
        /// </summary>
        public const string cszLibelleForChkEcheanceNonPrelevee = "Echéance non prélevée";
        public const string cszLibelleForChkFactureNonPrelevee = "Facture non prélevée";
        public const string cszLibelleForLblTxtImputationAvoirPrlvt = "Imputation avoir";
        public const string cszLibelleForGrpDatasHistoCollaborateur = "Données historiques du collaborateur";
        public const string cszLibelleForGrpDatasHistoEntite = "Données historiques de l'entité";
        public const string cszLibelleForGrpDatasHistoPuissFiscaleVehic = "Données historiques de la puissance fiscale";
        public const string cszLibelleForGrpDatasHistoQualification = "Données historiques de la qualification";
        public const string cszLibelleForGrpGridDetailPeriodicite = "Détail de la périodicité";
        #region // Constantes pour la console d'info sur les lignes de facture
        /// <summary>
        /// Information messages shown for invoice lines.
        /// </summary>
        public const string cszLibelleLigneFactureSansCommentaire = "Aucun commentaire n'a été affecté à cette ligne de facture";
        public const string cszLibelleEditerAnnexeFactureApresSuppression = "Pour éditer l'annexe de cette facture, vous devrez repréparer la facture modifiée.";
        #endregion // Constantes pour la console d'info sur les lignes de facture

        /// <summary>
        /// Menu captions; the two Access entries carry "(Access)" so users can tell them from the
        /// planning menus that follow.
        /// </summary>
        public const string cszLibelleForMenuOldPlanningCollaborateurAccess = "Planning collaborateur (Access)";
        public const string cszLibelleForMenuOldPlanningValoriseCollaborateurAccess = "Planning valorisé collaborateur (Access)";
        public const string cszLibelleForMenuTraitementsOnFrmPlanningCollab = "Traitements";
        public const string cszLibelleForMenuImprimerOnFrmPlanningCollab = "Imprimer";
        public const string cszLibelleForMenuEtatsPlanningCollaborateurOnFrmPlanningCollab
            = "Etats planning collaborateur";
        public const string cszLibelleForMenuEtatsPlanningsCollaborateurs = "Etats plannings collaborateurs";
        public const string cszLibelleForMenuTransfererMissionEnProduction = "Transférer la mission en production";
        /// <summary>
        /// Titles and captions for justification and SEPA screens. The two total labels end with "
        /// : " so a number can follow: "Nombre total d'échéances : " + 3 gives "Nombre total
        /// d'échéances : 3".
        /// </summary>
        public const string cszLibelleForChkStockageJustificatifFMInBddSql =
            "Stockage des justificatifs des frais de mission en base de données SQL";
        public const string cszLibelleForGrpForDbcJustificatifs = "Justificatifs affectés à la ligne de temps";
        public const string cszTitleTabPagePrlvtsHistoPrlvtSepa = "Historique des prélèvements";
        public const string cszTitleTabPagePrlvtEnCoursPrlvtSepa = "Prélèvement en cours";
        public const string cszTitleNombreTotalEcheancePrlvtSepa = "Nombre total d'échéances : ";
        public const string cszTitleMontantTotalEcheancePrlvtSepa = "Montant total des échéances : ";
        public const string cszTitleGrpGestionRUMSepa
            = "Calcul automatique de la référence unique de mandat (RUM) SEPA pour les dossiers clients";
        public const string cszTitleLblNbreChiffresInNumeroRUMSepaEntite = "Nombre de chiffres dans le numéro";
        public const string cszTitleLblRadicalRUMSepaEntite = "Radical du RUM";
        public const string cszTitleFrmPrelvtSEPA05 = "Affecter la référence unique de mandat (RUM) aux dossiers";
        public const string cszTitleFrmPrelvtSEPA07 = "Affecter une date de signature aux mandats SEPA";
        public const string cszTitleFrmPrelvtSEPA08 = "Corriger les mandats SEPA";
        public const string cszTitleGrpDatasEntiteHistoPrlvt = "Données d'entête du prélèvement sélectionné";
        public const string cszTitleLblTitreGridPrlvt = "Prélèvements en cours";
        /// <summary>
        /// Checkbox titles for the planned-activity references (mission, engagement letter,
        /// detailed budget) and for what is brought from a model.
        /// </summary>
        public const string cszTitleChkRefActPrevMission = "Activités prévues - facturation de la mission";
        public const string cszTitleChkRefActPrevLettreMission = "Activités prévues - lettre de mission";
        public const string cszTitleChkRefActPrevBudget = "Activités du budget détaillé";
        public const string cszTitleChkAjoutMissAvecActivitesBudgetModele = "Avec les activités budget des temps du modèle";
        public const string cszTitleChkAvecListeActivitesPrevuesFacturationModele
            = "Avec la liste des activités prévues - facturation du modèle";
        public const string cszTitleChkAvecListeActivitesPrevuesFacturationMission
            = "Avec la liste des activités prévues - facturation de la mission";
        public const string cszTitleChkAvecReferentielActivitesPrevuesFacturationModele
            = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
        public const string cszTitleChkAvecReferentielActivitesPrevuesFacturationMission
            = "Avec les attributs du référentiel des activités prévues - facturation de la mission";
        public const string cszTitleGrpReferentielFactActPrevFacturation
            = "Référentiel : activités prévues - facturation";
        public const string cszTitleGrpReferentielFactActPrev = "Référentiel : activités prévues";
        public const string cszTitleGridReferentielFactActPrev = "Activités prévues - facturation";
        public const string cszTitleGrpGridDistKmSiteDoss = "Distance kilométrique pour chaque site";
        public const string cszTitleGridActPrevLettreDeMission = "Activités prévues - lettre de mission";
        public const string cszTitleGridBudgetGlobalPriberelLettreDeMission = "Budget - Budget des temps";
        public const string cszTitleGridActivitesPriberelLettreDeMission = "Liste des activités - budget des temps";
        public const string cszTitleGridBudgetGlobalLettreDeMission = "Budget prévu - lettre de mission";
        /// <summary>
        /// These three texts start in lower case and have no final punctuation, so they read as the
        /// end of a sentence started by other text.
        /// </summary>
        public const string cszTitleForNoDatasListeMission
            = "de plan de facturation, ni d'activités prévues - facturation, ni d'éléments de valorisation";
        public const string cszTitleForDatasListeMission
            = "un plan de facturation et/ou des activités prévues - facturation et/ou des éléments de valorisation";
        public const string cszTitleForDatasEnteteMission
            = "plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
        /// <summary>
        /// Title containing escaped double quotes; the resulting string starts and ends with a real
        /// " character.
        /// </summary>
        public const string cszTitleForEntGrpDosMisMil
            = "\"entité/groupe/dossier/code mission/libellé mission/millésime\"";
        public const string cszTitleLblTxtHeuresTotalesBudget = "Nombre d'heures total du budget";
        public const string cszTitleLblTxtDureeModeleMois = "Durée modèle pour les budgets (mois)";
        /// <summary>
        /// This title uses the typographic apostrophe ’ (U+2019), as do
        /// cszExpressionDansEditeurFacture and cszLibelleForDevisPMSignetParagraphePaye, so a
        /// search for the plain ' character does not find it.
        /// </summary>
        public const string cszTitleChkBudgetRecondDecalerOneYear
            = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
        public const string cszExpressionModificationDonneesFacture = "Modification des données de la facture.";
        public const string cszExpressionDansEditeurFacture = "Dans l’éditeur de la facture";
        public const string cszExpressionSpecificationImprFactParEntite =
            "Spécifications pour l'impression des factures";
        public const string cszExpressionPaysDefiniViaLocalisationGE =
            "Pays défini via la localisation de Génération Experts";
        /// <summary>
        /// Captions for the three franc zones, each matching one zone code listed earlier.
        /// </summary>
        public const string cszExpressionZoneGeographiqueFrancCFA_BEAC = "Afrique centrale (Franc CFA - BEAC)";
        public const string cszExpressionZoneGeographiqueFrancCFP = "Zone Franc Pacifique (Franc CFP)";
        public const string cszExpressionZoneGeographiqueFrancCFA_BCEAO = "Afrique de l'Ouest (Franc CFA - BCEAO)";
        public const string cszTitleParamEditionFacture = "Paramètres d'édition de la facture";
        /// <summary>
        /// Access file names; the obligations file has a ".Mdb" form and a ".Sav" form that differ
        /// only in the extension.
        /// </summary>
        public const string cszNameTgiMdb = "Tgi.mdb";
        public const string cszNameObligationsLegalesMdb = "ObligationsLegales.Mdb";
        public const string cszNameObligationsLegalesSav = "ObligationsLegales.Sav";
        /// <summary>
        /// Two counts of 101 used as upper sizes for argument and break tables.
        /// </summary>
        public const int ciNbreArgMaxImprPS = 101;
        public const int ciNbreStruTpiRuptTab = 101;
        /// <summary>
        /// Payment-mode captions and codes in pairs. Code lengths vary: C, T, P and V are one
        /// letter, the others two, so a field has to hold two characters. "AE" also appears below
        /// as the MP100 code for a transfer, so a bare "AE" needs to be read with the list it came
        /// from.
        /// </summary>
        public const string cszLibelleModeRgltCheque = "chèque";
        public const string cszCodeModeRgltCheque = "C";
        public const string cszLibelleModeRgltRemiseCheque = "remise de chèque";
        public const string cszLibelleModeRgltTraite = "traite";
        public const string cszCodeModeRgltTraite = "T";
        public const string cszLibelleModeRgltPrelevement = "prélèvement";
        public const string cszCodeModeRgltPrelevement = "P";
        public const string cszLibelleModeRgltPrelevementEmis = "prélèvement émis";
        public const string cszLibelleModeRgltVirement = "virement";
        public const string cszCodeModeRgltVirement = "V";
        public const string cszLibelleModeRgltLCRAcceptee = "LCR acceptée";
        public const string cszCodeModeRgltLCRAcceptee = "LA";
        public const string cszLibelleModeRgltLCRNonAcceptee = "LCR non acceptée";
        public const string cszCodeModeRgltLCRNonAcceptee = "NA";
        public const string cszLibelleModeRgltBOR = "BOR";
        public const string cszCodeModeRgltBOR = "BO";
        public const string cszLibelleModeRgltAutresEncaissements = "Autres encaissements";
        public const string cszCodeModeRgltAutresEncaissements = "AE";
        public const string cszLibelleModeRgltCartesBancaires = "Cartes bancaires";
        public const string cszCodeModeRgltCartesBancaires = "UB";
        public const string cszLibelleModeRgltEspeces = "Espèces";
        public const string cszCodeModeRgltEspeces = "ES";
        /// <summary>
        /// Payment-delay captions. The fixed ones can be rebuilt from the two pieces below:
        /// cszDelaiReglementDebutJours + "30" + cszDelaiReglementFinJours gives "à 30 jours", equal
        /// to cszDelaiReglement30Jours.
        /// </summary>
        public const string cszDelaiReglementReceptionFacture = "à réception de facture";
        public const string cszDelaiReglement30Jours = "à 30 jours";
        public const string cszDelaiReglement45Jours = "à 45 jours";
        public const string cszDelaiReglement60Jours = "à 60 jours";
        public const string cszDelaiReglement90Jours = "à 90 jours";
        public const string cszDelaiReglementFinJours = " jours";
        public const string cszDelaiReglementDebutJours = "à ";
        /// <summary>
        /// Pieces for building payment-date text; cszDateReglementDebutChaine_A equals
        /// cszDelaiReglementDebutJours, both "à ".
        /// </summary>
        public const string cszDateReglementDebutChaine_LE = "le ";
        public const string cszDateReglementDebutChaine_A = "à ";
        public const string cszDateReglementDuMoisSuivant = "du mois suivant";
        public const string cszDateReglementDeCeMois = "de ce mois";
        public const string cszDateReglementFinDeMois = "fin de mois";
        public const string cszDateReglementDateDeFacture = "date de facture";
        public const string cszDateReglementJoursDateDeFacture = "jours date de facture";
        /// <summary>
        /// Payment-date kinds 1 to 5, where 3 stands for undefined and sits between defined kinds,
        /// so a range test cannot separate defined from undefined.
        /// </summary>
        public const int ciDateRgltMoisSuivant = 1;
        public const int ciDateRgltFinDeMois = 2;
        public const int ciDateRgltIndefini = 3;
        public const int ciDateRgltDateDeFacture = 4;
        public const int ciDateRgltDeCeMois = 5;
        public const int clDateReglementFinDeMoisNombre = 35;
        /// <summary>
        /// Payment-mode codes for MP100, two letters each; "LA" equals the accepted LCR code above,
        /// while "CH", "AE" and "PR" differ from the one-letter codes used for the same modes.
        /// </summary>
        public const string cszCodeModeRgltChequeForMP100_CH = "CH";
        public const string cszCodeModeRgltVirementForMP100_AE = "AE";
        public const string cszCodeModeRgltPrelevementForMP100_PR = "PR";
        public const string cszCodeModeRgltLCRAccepteeForMP100_LA = "LA";
        /// <summary>
        /// Due-date rhythm captions. The last two contain the literal text "xx", which has to be
        /// replaced by a number before display, for example Replace("xx", "2") gives "A 2 semaines
        /// d'intervalle".
        /// </summary>
        public const string cszLibelleTypeEcheanceMensuelle = "Mensuelle";
        public const string cszLibelleTypeEcheanceBimensuelle = "Bimensuelle";
        public const string cszLibelleTypeEcheanceTrimestrielle = "Trimestrielle";
        public const string cszLibelleTypeEcheanceSemestrielle = "Semestrielle";
        public const string cszLibelleTypeEcheanceSemainesIntervalle = "A xx semaines d'intervalle";
        public const string cszLibelleTypeEcheanceJoursIntervalle = "A xx jours d'intervalle";
        /// <summary>
        /// A 30-minute step.
        /// </summary>
        public const int clTranche30Minutes = 30;
        /// <summary>
        /// Unit codes for due-date rhythms: month, week and day, in upper case.
        /// </summary>
        public const string cszCodeTypeEcheanceMOIS = "MOIS";
        public const string cszCodeTypeEcheanceSEMAINE = "SEMAINE";
        public const string cszCodeTypeEcheanceJOUR = "JOUR";
        /// <summary>
        /// Radical for the sales journal code, two letters with mixed case.
        /// </summary>
        public const string cszRadicalJournalVenteComptabilise = "Ve";
        public const string cszFacEtatFactureProjet_P = "P";
        public const string cszFacEtatFactureImprimee_I = "I";
        public const string cszFacEtatFacturePrlvtHorsFacture_H = "H";
        public const string cszFacEtatFactureComptabilisee_C = "C";
        public const string cszFacEtatFactureVerrouillee_V = "V";
        /// <summary>
        /// Option captions for the collaborator performance report: split by hours or by cost
        /// price.
        /// </summary>
        public const string cszNameOptEtatPerfCollTypePourcProrataNbreHeures = "Au prorata du nombre d'heures";
        public const string cszNameOptEtatPerfCollTypePourcProrataPxRevient = "Au prorata du prix de revient";
        public const string cszNameOngletLignesProductionI = "Lignes de production (I)";
        public const string cszNameOngletLignesProductionII = "Lignes de production (II)";
        public const string cszNameOngletValorisationBudgets = "Valorisation budgets";
        public const string cszNameOngletFacturesI = "Factures (I)";
        public const string cszNameOngletFacturesII = "Factures (II)";
        public const string cszNameRepriseANouveauxRepriseDesFactures =
            "Saisie des reprises d'à nouveaux : reprise des factures";
        /// <summary>
        /// Reference codes, one word each, in mixed case; an ordinal comparison must keep that
        /// case.
        /// </summary>
        public const string cszObcCodeReferenceCoalaJuridique = "Juridique";
        public const string cszObcCodeReferenceCoalaFiscale = "Fiscale";
        public const string cszObcCodeReferenceCoalaSocialeSalaries = "SocialeSalaries";
        public const string cszObcCodeReferenceCoalaSocialeTNS = "SocialeTNS";
        public const string cszObcCodeReferenceCoalaMemo = "Memo";
        public const string cszObcCodeReferenceCoalaComptable = "Comptable";
        /// <summary>
        /// Data origin words; "FAC" equals the budget origin code cszTbaOrigDataFAC, but the two
        /// are separate fields.
        /// </summary>
        public const string cszOrigDonneeProduction = "PRODUCTION";
        public const string cszOrigDonneeFactures = "FACTURES";
        public const string cszOrigDonneeDossiers = "DOSSIERS";
        public const string cszOrigDonneeFacturesAbrege = "FAC";
        /// <summary>
        /// Label that wraps "PRFO" in parentheses; the grid column header cszNameColumnChkForfaitFD
        /// holds "PRFO" alone.
        /// </summary>
        public const string cszLibelleForPRFO = "(PRFO)";
        public const string cszLibelleFacture = "Facture";
        /// <summary>
        /// Invoice state captions. "Verrouillée" and "Verrouillé" are the feminine and masculine
        /// forms of the same word, and "Inconnu" is the caption for a state letter outside the five
        /// listed above.
        /// </summary>
        public const string cszLibelleEtatFactureProjet = "Projet";
        public const string cszLibelleEtatFacturePrelevementHorsFacture = "Prélèvement hors facture";
        public const string cszLibelleEtatFacturePHF = "PHF";
        public const string cszLibelleEtatFactureComptabilisee = "Comptabilisée";
        public const string cszLibelleEtatFactureImprimee = "Imprimée";
        public const string cszLibelleEtatFactureVerrouillee = "Verrouillée";
        public const string cszLibelleEtatFactureVerrouille = "Verrouillé";
        public const string cszLibelleEtatFactureInconnu = "Inconnu";
        /// <summary>
        /// Production line state codes, two letters each; AB and RE both concern carried-forward
        /// lines and EC lines in progress.
        /// </summary>
        public const string cszProEtatEnCours_EC = "EC";
        public const string cszProEtatRepriseAN_AB = "AB";
        public const string cszProEtatRepriseAN_RE = "RE";
        /// <summary>
        /// Month names without accents; the three months whose French names carry accents (Février,
        /// Août, Décembre) also get an accented form below, so text can be matched in either
        /// spelling.
        /// </summary>
        public const string cszNameMoisJanvier = "Janvier";
        public const string cszNameMoisFevrier = "Fevrier";
        public const string cszNameMoisMars = "Mars";
        public const string cszNameMoisAvril = "Avril";
        public const string cszNameMoisMai = "Mai";
        public const string cszNameMoisJuin = "Juin";
        public const string cszNameMoisJuillet = "Juillet";
        public const string cszNameMoisAout = "Aout";
        public const string cszNameMoisSeptembre = "Septembre";
        public const string cszNameMoisOctobre = "Octobre";
        public const string cszNameMoisNovembre = "Novembre";
        public const string cszNameMoisDecembre = "Decembre";
        /// <summary>
        /// Accented month names; only these three months have accents in their French names, so no
        /// other month needs a second form.
        /// </summary>
        public const string cszNameMoisFevrierAccentue = "Février";
        public const string cszNameMoisAoutAccentue = "Août";
        public const string cszNameMoisDecembreAccentue = "Décembre";
        /// <summary>
        /// Upper-case words for the collaborator and site parts of the XML.
        /// </summary>
        public const string cszCollaboCmiXml = "COLLABO";
        public const string cszSiteCmiXml = "SITE";
        /// <summary>
        /// Invoice treatment types from 0 to 24 with no value for 15 or 16, so the numbers cannot
        /// be used as a dense array index without leaving two empty slots.
        /// </summary>
        public const int ciTypeTraitementImprimerFactureWithPS = 0;
        public const int ciTypeTraitementComptabiliserFactures = 1;
        public const int ciTypeTraitementEnvoyerFacturesVersMP100 = 2;
        public const int ciTypeTraitementRecupEcrituresDeMP100 = 3;
        public const int ciTypeTraitementVerrouFactures = 4;
        public const int ciTypeTraitementDeverrouFactures = 5;
        public const int ciTypeTraitementEnvoyerFacturesVersPrlvts = 6;
        public const int ciTypeTraitementNumeroterFacturesWithPS = 7;
        public const int ciTypeTraitementCreerListeImpressionFactures = 8;
        public const int ciTypeTraitementGenererXmlComptaWithMP100 = 9;
        public const int ciTypeTraitementGenererXmlComptaWithFactures = 10;
        public const int ciTypeTraitementDonneesCalculeesFactures = 11;
        public const int ciTypeTraitementEnvoiFacturesParMail = 12;
        public const int ciTypeTraitementImprimerFactureWithModelisation = 13;
        public const int ciTypeTraitementNumeroterFacturesWithModelisation = 14;
        public const int ciTypeTraitementImprimerFactureOneWithModelisation = 17;
        public const int ciTypeTraitementEnvoyerFacturesVersPrlvtsSepa = 18;
        public const int ciTypeTraitementVerrouOneFacture = 19;
        public const int ciTypeTraitementDeverrouOneFacture = 20;
        public const int ciTypeTraitementPreparationFactures = 21;
        public const int ciTypeTraitementGenererFacturesElectro = 22;
        public const int ciTypeTraitementRegenererFichiersPdfFactImpr = 23;
        public const int ciTypeTraitementDenumeroterFactures = 24;
        /// <summary>
        /// Default texts for quote and engagement-letter bookmarks.
        /// </summary>
        public const string cszLibelleForDevisPMSuiviJuridiqueCourant = "le suivi juridique courant";
        public const string cszLibelleForDevisPMSignetNonReconnu = "Signet non reconnu par l'application";
        public const string cszLibelleForDevisPMSignetParagraphePaye = "l’établissement des bulletins de salaires et des déclarations sociales";
        public const string cszLibelleForDevisPMSignetDonneesLogComptaNonRecup = "Sous réserve de reprise des données comptables de votre logiciel";
        /// <summary>
        /// Bookmark codes matched to the two texts just above.
        /// </summary>
        public const string cszCodeForDevisPMSignetParagraphePaye = "PARAGRAPHE_PAIE";
        public const string cszCodeForDevisPMSignetDonneesLogComptaNonRecup = "DONNEES_LOG_COMPTA_NON_RECUP";
        /// <summary>
        /// Five distinct kinds of Word bookmark editing, from 1 to 5.
        /// </summary>
        public const int ciEditionSignetsDocWordEtat = 1;
        public const int ciEditionSignetsDocWordRdlcDevisLM = 2;
        public const int ciEditionSignetsDocWordRdlcLettMissOld = 3;
        public const int ciEditionSignetsDocWordRdlcPrlvtSepa = 4;
        public const int ciEditionSignetsDocWordExcel = 5;
        /// <summary>
        /// Command-line arguments for a PDF concatenation tool. "--output=" ends with "=" so the
        /// file name joins it with no space: "--output=" + "out.pdf" gives the single argument
        /// "--output=out.pdf".
        /// </summary>
        public const string cszNameArgConcatForConcatPdf = "concat";
        public const string cszNameArgOutputForConcatPdf = "--output=";
        /// <summary>
        /// Print-kind names, one word each, used as text keys.
        /// </summary>
        public const string cszNameTypeEtatImprFactFactures = "Factures";
        public const string cszNameTypeEtatImprFactEtatsLegaux = "EtatsLegaux";
        public const string cszNameTypeEtatImprFactAutresEtats = "AutresEtats";
        /// <summary>
        /// Quote filters 1 to 8; 6 takes all quotes, and 7 and 8 come after it, so "all" is not the
        /// largest value in this group.
        /// </summary>
        public const int ciStatutDevisPMAfficherDevisNonValides = 1;
        public const int ciStatutDevisPMAfficherDevisValidesEtSignes = 2;
        public const int ciStatutDevisPMAfficherDevisValides = 3;
        public const int ciStatutDevisPMAfficherDevisWithMissionNonCreeFrm = 4;
        public const int ciStatutDevisPMAfficherDevisWithPRIBERELNonCreeFrm = 5;
        public const int ciStatutDevisPMAfficherDevisAllDevis = 6;
        public const int ciStatutDevisPMAfficherDevisWithPriberelToCreate = 7;
        public const int ciStatutDevisPMAfficherDevisValidesSignesNonInvalides = 8;
        /// <summary>
        /// Entry types 1 to 5 for the lookup tables.
        /// </summary>
        public const int ciTypeEcritureVentesEcritureNam = 1;
        public const int ciTypeEcritureAchatsEcritureNam = 2;
        public const int ciTypeEcritureFraisGenerauxEcritureNam = 3;
        public const int ciTypeEcritureBanqueEcritureNam = 4;
        public const int ciTypeEcritureCaisseEcritureNam = 5;
        /// <summary>
        /// Four ways to fill the firm-manager name in reminders.
        /// </summary>
        public const int ciRelRelOptNomRspCabSansNom = 1;
        public const int ciRelRelOptNomRspCabNomSaisiDPClient = 2;
        public const int ciRelRelOptNomRspCabExpSignFromDP = 3;
        public const int ciRelRelOptNomRspCabNomSaisiCiDessous = 4;
        /// <summary>
        /// Print model choices 1 to 9, then SEPA print choices 1 to 5 that reuse the same numbers,
        /// so a bare number must be read with the list it belongs to.
        /// </summary>
        public const int ciChoixImprModeleModeleClient = 1;
        public const int ciChoixImprModeleAutres = 2;
        public const int ciChoixImprModeleAudit = 3;
        public const int ciChoixImprModeleSociale = 4;
        public const int ciChoixImprModeleExamen = 5;
        public const int ciChoixImprModelePresentation = 6;
        public const int ciChoixImprModeleAnnexeActivites = 7;
        public const int ciChoixImprModeleAnnexeObligations = 8;
        public const int ciChoixImprLettreMissionImprimee = 9;
        public const int ciChoixImprSepaModeleModeleClient = 1;
        public const int ciChoixImprSepaBanqueDossier = 2;
        public const int ciChoixImprSepaBanqueDossierGesCab = 3;
        public const int ciChoixImprSepaBanqueDossierVirtPaye = 4;
        public const int ciChoixImprSepaPreImprImprime = 5;
        /// <summary>
        /// Actions on a local model: delete, open, rename.
        /// </summary>
        public const int ciChoixTraitModLocalSupprimer = 1;
        public const int ciChoixTraitModLocalOuvrir = 2;
        public const int ciChoixTraitModLocalRenommer = 3;
        /// <summary>
        /// Values 1, 2 and 4 are distinct bits with no 3, so a bitwise OR of any of them stays
        /// unambiguous: 1 | 4 gives 5, which can only mean add plus delete criteria.
        /// </summary>
        public const int ciChoixTraitMajModeleDevisAjout = 1;
        public const int ciChoixTraitMajModeleDevisMajPrestaCrit = 2;
        public const int ciChoixTraitMajModeleDevisSupprPrestaCrit = 4;
        /// <summary>
        /// Report-hours actions: one collaborator, several, or the current month.
        /// </summary>
        public const int ciChoixTraitReportHeuresSoldeOneCollab = 1;
        public const int ciChoixTraitReportHeuresSoldePlusieursCollab = 2;
        public const int ciChoixTraitReportHeuresMoisCourant = 3;
        /// <summary>
        /// Four actions on comment labels: copy, transfer, and edit at the source or target entity.
        /// </summary>
        public const int ciChoixLibCommCopier = 1;
        public const int ciChoixLibCommTransferer = 2;
        public const int ciChoixLibCommEditerEntOrig = 3;
        public const int ciChoixLibCommEditerEntDest = 4;
        /// <summary>
        /// Reasons why an item is ineligible (1 to 5), followed by two origin codes for the data
        /// that reuse 1 and 2.
        /// </summary>
        public const int ciRechIneligibleVerrouille = 1;
        public const int ciRechIneligibleHorsLettreMission = 2;
        public const int ciRechIneligibleHorsModeleDeDevis = 3;
        public const int ciRechIneligibleHorsDimensionnementDuTravail = 4;
        public const int ciRechIneligibleHorsPrestation = 5;
        public const int ciRechIneligibleOrigDataDimTrav = 1;
        public const int ciRechIneligibleOrigDataPrestation = 2;
        /// <summary>
        /// Names of the percentage-split treatment, one for a model and one for a mission, with
        /// different wording.
        /// </summary>
        public const string cszNameTraitementRepartBudgetFonctionPourcentageModele
            = "Répartir le budget en fonction d'un pourcentage";
        public const string cszNameTraitementRepartBudgetFonctionPourcentageMission
            = "Répartition du budget en fonction d'un pourcentage";
        public const string cszLibelleForEtatPriberelActivitesNonPrevues = "Activités non prévues";
        /// <summary>
        /// Report class names held as strings; the values are used as text, so each must match its
        /// report exactly, including case, wherever it is compared.
        /// </summary>
        public const string cszClassNameForEtatPriberelBudgetsDesTemps = "BudgetsDesTemps";
        public const string cszClassNameForEtatPriberelBudgetsDesTempsGraphique = "BudgetsDesTempsGraphique";
        public const string cszClassNameForEtatPriberelBudgetsDesTempsGraphiqueOneDossierPriberel
            = "BudgetsDesTempsGraphiqueOneDossierPriberel";
        public const string cszClassNameForEtatPriberelEcartBudgetTempsTempsRealises = "EcartBudgetTempsTempsRealises";
        public const string cszClassNameForEtatPriberelBudgetsDesTempsValorises = "BudgetsDesTempsValorises";
        public const string cszClassNameForEtatPriberelComparatifBudgetsTroisAns = "ComparatifBudgetsTroisAns";
        public const string cszClassNameForEtatPriberelComparatifBudgetsTroisAnsValorise = "ComparatifBudgetsTroisAnsValorise";
        public const string cszClassNameForEtatPriberelComparatifCAFactureBudgete = "ComparatifCAFactureBudgete";
        public const string cszClassNameForEtatPriberelGrandLivreBudgetaire = "GrandLivreBudgetaire";
        public const string cszClassNameForEtatPriberelGrandLivreBudgetaireValorise = "GrandLivreBudgetaireValorise";
        public const string cszClassNameForEtatPriberelEcartBudgetDesTempsValorises = "EcartBudgetDesTempsValorises";
        public const string cszClassNameForEtatPriberelBudgetsDesTempsSynthetique = "BudgetsDesTempsSynthetique";
        public const string cszClassNameForEtatPriberelEcartSynthetiquePRIBERELValorises = "EcartSynthetiquePRIBERELValorises";
        public const string cszClassNameForEtatPriberelSyntheseBudgetRealiseFacture = "SyntheseBudgetRealiseFacture";
        public const string cszClassNameForEtatPriberelSyntheseBudgetRealiseActivite = "SyntheseBudgetRealiseActivite";
        public const string cszClassNameForEtatPriberelSyntheseBudgetRealiseFactureValor
            = "SyntheseBudgetRealiseFactureValor";
        public const string cszClassNameForEtatPriberelPerformancesCollaborateurs = "PerformancesCollaborateurs";
        public const string cszClassNameForEtatPriberelPlanDeChargesMensuelDetaille = "PlanDeChargesMensuelDetaille";
        public const string cszClassNameForEtatPriberelPlanDeChargesMensuelSynthetique = "PlanDeChargesMensuelSynthetique";
        public const string cszClassNameForEtatPriberelPlanDeChargesSynthetique = "PlanDeChargesSynthetique";
        public const string cszClassNameForEtatPriberelPlanDeChargesGraphique = "PlanDeChargesGraphique";
        public const string cszClassNameForEtatPriberelGraphiqueHeuresParJourDuMoisColl = "GraphiqueHeuresParJourDuMoisColl";
        public const string cszClassNameForEtatPriberelGraphiqueHeuresParJourDuMoisEquip
            = "GraphiqueHeuresParJourDuMoisEquip";
        public const string cszClassNameForEtatPriberelCongesPayesCollabMensuel = "CongesPayesCollabMensuel";
        public const string cszClassNameForEtatPriberelAbsencesCollabMensuel = "AbsencesCollabMensuel";
        public const string cszClassNameForEtatPriberelCongesPayesEquipeMensuel = "CongesPayesEquipeMensuel";
        public const string cszClassNameForEtatPriberelAbsencesEquipeMensuel = "AbsencesEquipeMensuel";
        public const string cszClassNameForEtatPriberelPlanningSemaine = "PlanningSemaine";
        public const string cszClassNameForEtatPriberelAbsencesSemaine = "AbsencesSemaine";
        public const string cszClassNameForEtatPriberelPlanningDuMois = "PlanningDuMois";
        public const string cszClassNameForEtatPriberelPlanningDuMoisComm = "PlanningDuMoisComm";
        public const string cszClassNameForEtatPriberelPlanningCollSemaine = "PlanningCollSemaine";
        public const string cszClassNameForEtatPriberelPlanningCollSemaineComm = "PlanningCollSemaineComm";
        public const string cszClassNameForEtatPriberelEtatAvancementMissions = "EtatAvancementMissions";
        public const string cszClassNameForEtatPriberelActivitesBudgeteesNonRealisees = "ActivitesBudgeteesNonRealisees";
        public const string cszClassNameForEtatPriberelTpsCollaboWithAdrCumul = "TpsCollaboWithAdrCumul";
        public const string cszClassNameForEtatPriberelTpsCollaboWithOutAdrCumul = "TpsCollaboWithOutAdrCumul";
        public const string cszClassNameForEtatPriberelTpsCollaboRecapHebdomadaire = "TpsCollaboRecapHebdomadaire";
        public const string cszClassNameForEtatPriberelTpsDossierWithoutAdr = "TpsDossierWithoutAdr";
        public const string cszClassNameForEtatPriberelActivitesAPlanifierParDossierBrut = "ActivitesAPlanifierParDossierBrut";
        public const string cszClassNameForEtatPriberelActivitesBudgeteesParCollaborateurBrut
            = "ActivitesBudgeteesparCollaborateurBrut";
        public const string cszClassNameForEtatPriberelActivitesRestantPlanifBrut = "ActivitesRestantPlanifBrut";
        public const string cszClassNameForEtatPriberelActivitesTotalementPlanifieesBrut
            = "ActivitesTotalementPlanifieesBrut";
        public const string cszClassNameForEtatPriberelEcartActivitesParCollaboParMois = "EcartActivitesParCollaboParMois";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesDossierParMoisBrut
            = "ActivitesPlanifieesDossierParMoisBrut";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesMisActParMoisBrut
            = "ActivitesPlanifieesMisActParMoisBrut";
        public const string cszClassNameForEtatPriberelActivitesAPlanifierParDossierValo
            = "ActivitesAPlanifierParDossierValo";
        public const string cszClassNameForEtatPriberelActivitesBudgeteesParCollaborateurValo
            = "ActivitesBudgeteesparCollaborateurValo";
        public const string cszClassNameForEtatPriberelActivitesRestantPlanifValo = "ActivitesRestantPlanifValo";
        public const string cszClassNameForEtatPriberelActivitesTotalementPlanifieesValo
            = "ActivitesTotalementPlanifieesValo";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesDossierParMoisValo
            = "ActivitesPlanifieesDossierParMoisValo";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesMisActParMoisValo
            = "ActivitesPlanifieesMisActParMoisValo";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesDossierParTrimValo
            = "ActivitesPlanifieesDossierParTrimValo";
        public const string cszClassNameForEtatPriberelActivitesPlanifieesMisActParTrimValo
            = "ActivitesPlanifieesMisActParTrimValo";
        /// <summary>
        /// Report category captions, shown as group names.
        /// </summary>
        public const string cszClassNameForEtatFactuCategorieGestionInterne = "Gestion interne";
        public const string cszClassNameForEtatFactuCategorieListeBulletinsLignes = "Liste des bulletins et lignes";
        public const string cszClassNameForEtatFactuCategoriePerformancesFacturation = "Performances - facturation";
        public const string cszClassNameForEtatFactuCategorieSuiviCoutFacturation = "Suivi du coût de facturation";
        public const string cszClassNameForEtatFactuCategorieSuiviDesTemps = "Suivi des temps";
        public const string cszClassNameForEtatFactuCategorieBalanceDeControle = "Balance de contrôle";
        public const string cszClassNameForEtatFactuCategorieGrandLivre = "Grand livre";
        public const string cszClassNameForEtatFactuCategorieComparatifHonorTpsBudgetes
            = "Comparatif Honoraires / temps budgétés";
        public const string cszClassNameForEtatFactuCategorieComparatifHonorGestCabBudget
            = "Comparatif gestion cabinet / budget";
        public const string cszClassNameForEtatFactuCategorieEtatPortefeuilleClient = "Etat du portefeuille client";
        public const string cszClassNameForEtatFactuCategorieEtatComparatifCAEntreEntite
            = "Etat comparatif du chiffre d'affaires entre entité";
        public const string cszClassNameForEtatFactuCategorieEtatsCabinet = "Etats cabinet";
        public const string cszClassNameForEtatFactuCategorieDossiers = "Dossiers";
        public const string cszClassNameForEtatFactuCategorieEvtAct = "Evènements et activités";
        public const string cszClassNameForEtatFactuCategorieObligationsLegales = "Obligations légales";
        public const string cszClassNameForEtatFactuCategorieGestionContacts = "Gestion des contacts";
        /// <summary>
        /// Report class names for in-house management reports; the values start with "GES".
        /// </summary>
        public const string cszClassNameForEtatFactuGESAnalyseDossierDetailCollAct = "GESAnalyseDossierDetailCollAct";
        public const string cszClassNameForEtatFactuGESAnalyseDossierSyntheseCollAct
            = "GESAnalyseDossierSyntheseCollAct";
        public const string cszClassNameForEtatFactuGESEtatEnCoursParDossierDetail = "GESEtatEnCoursParDossierDetail";
        public const string cszClassNameForEtatFactuGESEtatEnCoursParDossierSynthese
            = "GESEtatEnCoursParDossierSynthese";
        public const string cszClassNameForEtatFactuGESEtatTravauxEnCoursDetail = "GESEtatTravauxCoursDetail";
        public const string cszClassNameForEtatFactuGESEtatTravauxEnCoursSynthese = "GESEtatTravauxCoursSynthese";
        public const string cszClassNameForEtatFactuGESPerformances = "GESPerformances";
        public const string cszClassNameForEtatFactuGESPerformancesParInterlocuteurDossier
            = "GESPerformancesParInterlocuteurDossier";
        public const string cszClassNameForEtatFactuGESPerformancesParResponsableDossier
            = "GESPerformancesParResponsableDossier";
        public const string cszClassNameForEtatFactuGESSyntheseActivite = "GESSyntheseActivite";
        public const string cszClassNameForEtatFactuListeBULIEntGrpDossSansTotal = "GESBULIEntGrpDossSansTotal";
        public const string cszClassNameForEtatFactuListeBUEntGrpDossAvecTotal = "GESBUEntGrpDossAvecTotal";
        public const string cszClassNameForEtatFactuListeLIEntGrpDossAvecTotal = "GESLIEntGrpDossAvecTotal";
        public const string cszClassNameForEtatFactuListeBULIDossSansTotalGeneral = "GESBULIDossSansTotalGeneral";
        public const string cszClassNameForEtatFactuListeBUDossAvecTotalGeneral = "GESBUDossAvecTotalGeneral";
        public const string cszClassNameForEtatFactuListeLIDossAvecTotalGeneral = "GESLIDossAvecTotalGeneral";
        public const string cszClassNameForEtatFactuListeBULIRecapitulatif = "GESBULIRecapitulatif";
        /// <summary>
        /// Class names for the three invoicing performance reports and their Excel exports, paired
        /// with the captions that follow and with the numbers 1 to 5 given to them further down, in
        /// the same order.
        /// </summary>
        public const string cszClassNameForEtatFactuPerformFactuEtatDetail = "PerformFactuEtatDetail";
        public const string cszClassNameForEtatFactuPerformFactuEtatSyntheseDossier = "PerformFactuEtatSyntheseDossier";
        public const string cszClassNameForEtatFactuPerformFactuExcelDetailPerfFactDetailXls
            = "PerformFactuExcelDetailPerfFactDetailXls";
        public const string cszClassNameForEtatFactuPerformFactuExcelSynthesePerfFactSyntheseDossierXls
            = "PerformFactuExcelSynthesePerfFactSyntheseDossierXls";
        public const string cszClassNameForEtatFactuPerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls
            = "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls";
        /// <summary>
        /// Captions for the invoicing performance choices; the Excel ones name the target workbook
        /// with an .Xlsx extension.
        /// </summary>
        public const string cszLibelleForEtatFactuPerformFactuEtatDetail = "Etat : détail";
        public const string cszLibelleForEtatFactuPerformFactuEtatSyntheseDossier = "Etat : synthèse par dossier";
        public const string cszLibelleForEtatFactuPerformFactuExcelDetailPerfFactDetailXls
            = "Détail : vers PerfFactDetail.Xlsx";
        public const string cszLibelleForEtatFactuPerformFactuExcelSynthesePerfFactSyntheseDossierXls
            = "Synthèse : vers PerfFactSyntheseDossier.Xlsx";
        public const string cszLibelleForEtatFactuPerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls
            = "Synthèse : vers PerfFactSyntheseDossierMission.Xlsx";
        /// <summary>
        /// Billing-cost report class names; the numbers 1 to 8 given to them further down follow
        /// this order exactly, from EntGrpDosMisMil as 1 to ExpCompSignRspDosRspMisCollDos as 8.
        /// </summary>
        public const string cszClassNameForEtatFactuSuiviCoutFactEntGrpDosMisMil = "SuiviCoutFactEntGrpDosMisMil";
        public const string cszClassNameForEtatFactuSuiviCoutFactExpCompSignDos = "SuiviCoutFactExpCompSignDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactRspDosDos = "SuiviCoutFactRspDosDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactRspMisDos = "SuiviCoutFactRspMisDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactCollabDos = "SuiviCoutFactCollabDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactRspMisCollDos = "SuiviCoutFactRspMisCollDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactRspDosRspMisCollDos = "SuiviCoutFactRspDosRspMisCollDos";
        public const string cszClassNameForEtatFactuSuiviCoutFactExpCompSignRspDosRspMisCollDos =
            "SuiviCoutFactExpCompSignRspDosRspMisCollDos";
        /// <summary>
        /// Time-tracking report class names; their numbers 1 to 7 are listed further down.
        /// </summary>
        public const string cszClassNameForEtatFactuSuiviDesTempsDetailCollDosMisMil = "SuiviDesTempsDetailCollDosMisMil";
        public const string cszClassNameForEtatFactuSuiviDesTempsDetailGrpCollDoss = "SuiviDesTempsDetailDosCollGrp";
        public const string cszClassNameForEtatFactuSuiviDesTempsDetailCollGrpDoss = "SuiviDesTempsDetailDosGrpColl";
        public const string cszClassNameForEtatFactuSuiviDesTempsSyntheseColl = "SuiviDesTempsSyntheseColl";
        public const string cszClassNameForEtatFactuSuiviDesTempsDetailCollAct = "SuiviDesTempsDetailActColl";
        public const string cszClassNameForEtatFactuSuiviDesTempsSyntheseAct = "SuiviDesTempsSyntheseAct";
        public const string cszClassNameForEtatFactuSuiviDesTempsSyntheseDos = "SuiviDesTempsSyntheseDos";
        /// <summary>
        /// Captions for the time-tracking reports, listing the grouping order between parentheses.
        /// </summary>
        public const string cszLibelleForEtatFactuSuiviDesTempsDetailCollDosMisMil =
            "Détail (collaborateur/dossier/mission/millésime)";
        public const string cszLibelleForEtatFactuSuiviDesTempsDetailGrpCollDoss = "Détail (groupe / collaborateur / dossier)";
        public const string cszLibelleForEtatFactuSuiviDesTempsDetailCollGrpDoss = "Détail (collaborateur / groupe / dossier)";
        public const string cszLibelleForEtatFactuSuiviDesTempsSyntheseColl = "Synthèse (par collaborateur)";
        public const string cszLibelleForEtatFactuSuiviDesTempsDetailCollAct = "Détail (collaborateur / activité)";
        public const string cszLibelleForEtatFactuSuiviDesTempsSyntheseAct = "Synthèse (par activité)";
        public const string cszLibelleForEtatFactuSuiviDesTempsSyntheseDos = "Synthèse (par dossier)";
        /// <summary>
        /// Control-balance report class names; the numbers 1 to 4 given further down follow the
        /// same order.
        /// </summary>
        public const string cszClassNameForEtatFactuBalanceControleDetail = "BalanceControleDetail";
        public const string cszClassNameForEtatFactuBalanceControleTotalDossMissMill = "BalanceControleTotalDossMissMill";
        public const string cszClassNameForEtatFactuBalanceControleTotalGrpDossMissMill
            = "BalanceControleTotalGrpDossMissMill";
        public const string cszClassNameForEtatFactuBalanceControleRecapGrpFact = "BalanceControleRecapGrpFact";
        /// <summary>
        /// General-ledger report class names. Their numbers further down do not follow this order:
        /// portrait is 1 and landscape 4, while the per-dossier entries are 8 and 9.
        /// </summary>
        public const string cszClassNameForEtatFactuGrandLivreGrdLivOrientationPortrait
            = "GrandLivreGrdLivOrientationPortrait";
        public const string cszClassNameForEtatFactuGrandLivreGrdLivOrientationPaysage
            = "GrandLivreGrdLivOrientationPaysage";
        public const string cszClassNameForEtatFactuGrandLivreTotalCollab = "GrandLivreTotalCollab";
        public const string cszClassNameForEtatFactuGrandLivreTotalMission = "GrandLivreTotalMission";
        public const string cszClassNameForEtatFactuGrandLivreGrdLivDossierTempsFactures
            = "GrandLivreGrdLivDossierTempsFactures";
        public const string cszClassNameForEtatFactuGrandLivreGrdLivDossierTPFDFMKMFactures
            = "GrandLivreGrdLivDossierTPFDFMKMFactures";
        public const string cszClassNameForEtatFactuGrandLivrePxRevTpsFraisFactAvecPptaire
            = "GrandLivrePxRevTpsFraisFactAvecPptaire";
        public const string cszClassNameForEtatFactuGrandLivrePxRevTpsFraisFactSansPptaire
            = "GrandLivrePxRevTpsFraisFactSansPptaire";
        public const string cszClassNameForEtatFactuGrandLivrePxRevTpsFraisFactSynthese
            = "GrandLivrePxRevTpsFraisFactSynthese";
        public const string cszClassNameForEtatFactuGrandLivrePxVteTpsFraisFactAvecPptaire
            = "GrandLivrePxVteTpsFraisFactAvecPptaire";
        public const string cszClassNameForEtatFactuGrandLivrePxVteTpsFraisFactSansPptaire
            = "GrandLivrePxVteTpsFraisFactSansPptaire";
        public const string cszClassNameForEtatFactuGrandLivrePxVteTpsFraisFactSynthese
            = "GrandLivrePxVteTpsFraisFactSynthese";
        /// <summary>
        /// Class names for the fees against budgeted time comparisons; the numbers further down run
        /// backwards for the combined groupings (ExpComptSignRspDosRspMisColl 1, RspDosRspMisColl
        /// 2).
        /// </summary>
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelExpComptSign = "ComparHonorTpsPriberelExpComptSign";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelRspDossier = "ComparHonorTpsPriberelRspDossier";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelRspMission = "ComparHonorTpsPriberelRspMission";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelCollabMission = "ComparHonorTpsPriberelCollabMission";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelRspMissColl = "ComparHonorTpsPriberelRspMissColl";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelRspDosRspMisColl
            = "ComparHonorTpsPriberelRspDosRspMisColl";
        public const string cszClassNameForEtatFactuComparHonorTpsPriberelExpComptSignRspDosRspMisColl
            = "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl";
        /// <summary>
        /// Two production comparison report class names, numbered 6 and 7 further down.
        /// </summary>
        public const string cszClassNameForEtatFactuComparGestCabPriberelEtatDetailleProduction
            = "ComparGestCabPriberelEtatDetailleProduction";
        public const string cszClassNameForEtatFactuComparGestCabPriberelEtatRecapProduction
            = "ComparGestCabPriberelEtatRecapProduction";
        /// <summary>
        /// Client portfolio report class names; the numbers given further down put the most
        /// combined grouping first (1) and the single groupings from 4 to 7.
        /// </summary>
        public const string cszClassNameForEtatFactuEtatPortefClientExpComptSign = "EtatPortefClientExpComptSign";
        public const string cszClassNameForEtatFactuEtatPortefClientRspDoss = "EtatPortefClientRspDoss";
        public const string cszClassNameForEtatFactuEtatPortefClientRspMiss = "EtatPortefClientRspMiss";
        public const string cszClassNameForEtatFactuEtatPortefClientCollMiss = "EtatPortefClientCollMiss";
        public const string cszClassNameForEtatFactuEtatPortefClientRspMissCollMiss = "EtatPortefClientRspMissCollMiss";
        public const string cszClassNameForEtatFactuEtatPortefClientRspDosRspMisCollMis
            = "EtatPortefClientRspDosRspMisCollMis";
        public const string cszClassNameForEtatFactuEtatPortefClientExpComptSignRspDosRspMisCollMis =
            "EtatPortefClientExpComptSignRspDosRspMisCollMis";
        public const string cszClassNameForEtatFactuEtatPortefClientSynthesePriberelProdCADossier
            = "EtatPortefClientSynthesePriberelProdCADossier";
        public const string cszClassNameForEtatFactuEtatPortefClientPlanFactDossMiss = "EtatPortefClientPlanFactDossMiss";
        /// <summary>
        /// Revenue comparison class names. In the numbers further down each KEuros report is its
        /// Euros report plus 10 (3 and 13, 5 and 15), and the three Excel exports take 101 to 103.
        /// </summary>
        public const string cszClassNameForEtatFactuComparCAEntreEntite = "ComparCAEntreEntite";
        public const string cszClassNameForEtatFactuComparCADetailMoisExpCompSignEntRspDosDossEuros
            = "ComparCADetailMoisExpCompSignEntRspDosDossEuros";
        public const string cszClassNameForEtatFactuComparCADetailMoisExpCompSignEntRspDosDossKEuros
            = "ComparCADetailMoisExpCompSignEntRspDosDossKEuros";
        public const string cszClassNameForEtatFactuComparCADetailMoisCabinetGrpRspDossEuros
            = "ComparCADetailMoisCabinetGrpRspDossEuros";
        public const string cszClassNameForEtatFactuComparCADetailMoisCabinetGrpRspDossKEuros
            = "ComparCADetailMoisCabinetGrpRspDossKEuros";
        public const string cszClassNameForEtatFactuComparCAExcelCADossVersFacturesXls
            = "ComparCAExcelCADossVersFacturesXls";
        public const string cszClassNameForEtatFactuComparCAExcelCAMoisDossVersCAFactureXls
            = "ComparCAExcelCAMoisDossVersCAFactureXls";
        public const string cszClassNameForEtatFactuComparCAExcelEnCoursDossCollVersEnCoursXls
            = "ComparCAExcelEnCoursDossCollVersEnCoursXls";
        /// <summary>
        /// Dossier report class names; the label sizes in the last four names appear in the
        /// captions further down with decimal commas, for example "105,0 x 37,0".
        /// </summary>
        public const string cszClassNameForEtatFactuDossiersCarnetAdresse = "DossiersCarnetAdresse";
        public const string cszClassNameForEtatFactuDossiersSansMission = "DossiersSansMission";
        public const string cszClassNameForEtatFactuDossiersSansCompteClient = "DossiersSansCompteClient";
        public const string cszClassNameForEtatFactuDossiersMissionsProspect = "DossiersMissionsProspect";
        public const string cszClassNameForEtatFactuDossiersMissionsProduction = "DossiersMissionsProduction";
        public const string cszClassNameForEtatFactuDossiersListeGenerale = "DossiersListeGenerale";
        public const string cszClassNameForEtatFactuDossiersTriesParCommune = "DossiersTriesParCommune";
        public const string cszClassNameForEtatFactuDossiersTriesParDateCloture = "DossiersTriesParDateCloture";
        public const string cszClassNameForEtatFactuDossiersEntreeSortieClients = "DossiersEntreeSortieClients";
        public const string cszClassNameForEtatFactuDossiersTriParCategFiscale = "DossiersTriParCategFiscale";
        public const string cszClassNameForEtatFactuDossiersEtiquette105x37 = "DossiersEtiquette105x37";
        public const string cszClassNameForEtatFactuDossiersEtiquette610x270 = "DossiersEtiquette610x270";
        public const string cszClassNameForEtatFactuDossiersEtiquette991x339 = "DossiersEtiquette991x339";
        public const string cszClassNameForEtatFactuDossiersEtiquette889x270 = "DossiersEtiquette889x270";
        /// <summary>
        /// Event and action report class names; the numbers 1 to 9 further down follow this order
        /// exactly, ending with SommeRegrptDossAct as 9.
        /// </summary>
        public const string cszClassNameForEtatFactuEvtActCumulCollActDoss = "EvtActCumulCollActDoss";
        public const string cszClassNameForEtatFactuEvtActCumulCollDoss = "EvtActCumulCollDoss";
        public const string cszClassNameForEtatFactuEvtActCumulActColl = "EvtActCumulActColl";
        public const string cszClassNameForEtatFactuEvtActCumulActDoss = "EvtActCumulActDoss";
        public const string cszClassNameForEtatFactuEvtActDetailCollActDoss = "EvtActDetailCollActDoss";
        public const string cszClassNameForEtatFactuEvtActDetailCollDoss = "EvtActDetailCollDoss";
        public const string cszClassNameForEtatFactuEvtActDetailActColl = "EvtActDetailActColl";
        public const string cszClassNameForEtatFactuEvtActDetailActDoss = "EvtActDetailActDoss";
        public const string cszClassNameForEtatFactuEvtActSommeRegrptDossAct = "EvtActSommeRegrptDossAct";
        /// <summary>
        /// Legal-obligation report class names.
        /// </summary>
        public const string cszClassNameForEtatFactuOlgLstSynthetiqueDoss = "OlgLstSynthetiqueDoss";
        public const string cszClassNameForEtatFactuOlgLstDetailleeDoss = "OlgLstDetailleeDoss";
        public const string cszClassNameForEtatFactuOlgLstSynthetiqueColl = "OlgLstSynthetiqueColl";
        public const string cszClassNameForEtatFactuOlgLstDetailleeColl = "OlgLstDetailleeColl";
        public const string cszClassNameForEtatFactuOlgLstTypeOlg = "OlgLstTypeOlg";
        public const string cszClassNameForEtatFactuOlgLstOlgParLibelle = "OlgLstOlgParLibelle";
        /// <summary>
        /// Contact report class names; the numbers 1 to 5 further down follow this order.
        /// </summary>
        public const string cszClassNameForEtatFactuContactsLstSynthDoss = "ContactsLstSynthDoss";
        public const string cszClassNameForEtatFactuContactsLstDetailleeDoss = "ContactsLstDetailleeDoss";
        public const string cszClassNameForEtatFactuContactsLstParNom = "ContactsLstParNom";
        public const string cszClassNameForEtatFactuContactsLstParCategorie = "ContactsLstParCategorie";
        public const string cszClassNameForEtatFactuContactsAnnuaireTelephonique = "ContactsAnnuaireTelephonique";
        /// <summary>
        /// Firm report class names, grouped by the same prefixes (MIL, MIS, CPTA, FACT, COLL, PRD)
        /// that start the captions that follow.
        /// </summary>
        public const string cszClassNameForEtatFactuEtatsCabinetMILListeMissions = "EtatsCabinetMILListeMissions";
        public const string cszClassNameForEtatFactuEtatsCabinetMILListeMissionsEntGrp = "MILListeMissionsEntGrp";
        public const string cszClassNameForEtatFactuEtatsCabinetMISFicheMission = "EtatsCabinetMISFicheMission";
        public const string cszClassNameForEtatFactuEtatsCabinetMISFicheMission2 = "EtatsCabinetMISFicheMission2";
        public const string cszClassNameForEtatFactuEtatsCabinetCPTABalanceAgeeClient = "EtatsCabinetCPTABalanceAgeeClient";
        public const string cszClassNameForEtatFactuEtatsCabinetCPTAGrandLivreClient = "EtatsCabinetCPTAGrandLivreClient";
        public const string cszClassNameForEtatFactuEtatsCabinetCPTAComparaisonFacturationComptabilite
            = "EtatsCabinetCPTAComparaisonFacturationComptabilite";
        public const string cszClassNameForEtatFactuEtatsCabinetCOLLListePrixCollaborateurs
            = "EtatsCabinetCOLLPrixCollaborateurs";
        public const string cszClassNameForEtatFactuEtatsCabinetFACTListeFacturesSynthetique
            = "EtatsCabinetFACTListeFacturesSynthetique";
        public const string cszClassNameForEtatFactuEtatsCabinetFACTListeFacturesDetaillee
            = "EtatsCabinetFACTListeFacturesDetaille";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDANouveaux = "EtatsCabinetPRDANouveaux";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDActivitesSaisieDesTemps
            = "EtatsCabinetPRDActivitesSaisieDesTemps";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDCAPxVteBudgeteSurDossiers
            = "EtatsCabinetPRDCAPxVtebudgeteSurDossiers";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDCAParDossier = "EtatsCabinetPRDCAParDossier";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDDeclarationActiviteCAC = "EtatsCabinetPRDDeclarationActiviteCAC";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDDeclarationActiviteCAC2 = "EtatsCabinetPRDDeclarationActiviteCAC2";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDElementsFacturationDossier
            = "EtatsCabinetPRDElementsFacturationDossier";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDElementsFacturationMission
            = "EtatsCabinetPRDElementsFacturationMission";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDElementsNonFacturesDossier
            = "EtatsCabinetPRDElementsNonFacturesDossier";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDElementsNonFacturesMission
            = "EtatsCabinetPRDElementsNonFacturesMission";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDTempsDossierPxRevient
            = "EtatsCabinetPRDTempsDossierPxRevient";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDTempsDossierPxVente
            = "EtatsCabinetPRDTempsDossierPxVente";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDFraisDeMission = "EtatsCabinetPRDFraisDeMission";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDListeEnCoursRepriseAN
            = "EtatsCabinetPRDListeEnCoursRepriseAN";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDTempsCollaboNbreheures
            = "EtatsCabinetPRDTempsDossierNbreHeures";
        public const string cszClassNameForEtatFactuEtatsCabinetPRDTotauxHebdomadaires
            = "EtatsCabinetPRDTotauxHebdomadaires";
        /// <summary>
        /// Firm report captions; the first word of each names its group, so sorting the captions
        /// ordinally keeps each group together.
        /// </summary>
        public const string cszLibelleForEtatFactuEtatsCabinetMILListeMissions = "MIL Liste missions";
        public const string cszLibelleForEtatFactuEtatsCabinetMILListeMissionsEntGrp
            = "MIL Liste missions par entité / groupe";
        public const string cszLibelleForEtatFactuEtatsCabinetMISFicheMission = "MIS Fiche mission";
        public const string cszLibelleForEtatFactuEtatsCabinetMISFicheMission2 = "MIS Fiche mission 2";
        public const string cszLibelleForEtatFactuEtatsCabinetCPTABalanceAgeeClient = "CPTA Balance âgée client";
        public const string cszLibelleForEtatFactuEtatsCabinetCPTAGrandLivreClient = "CPTA Grand livre client";
        public const string cszLibelleForEtatFactuEtatsCabinetCPTAComparaisonFacturationComptabilite
            = "CPTA Comparaison facturation - comptabilité";
        public const string cszLibelleForEtatFactuEtatsCabinetFACTListeFacturesSynthetique
            = "FACT Liste synthétique des factures";
        public const string cszLibelleForEtatFactuEtatsCabinetFACTListeFacturesDetaillee
            = "FACT Liste détaillée des factures";
        public const string cszLibelleForEtatFactuEtatsCabinetCOLLListePrixCollaborateurs
            = "COLL Liste des prix des collaborateurs";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDANouveaux = "PRD A nouveaux";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDActivitesSaisieDesTemps
            = "PRD Activités saisie des temps";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDCAPxVtebudgeteSurDossiers
            = "PRD CA et Px de vente budgété sur les dossiers";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDCAParDossier = "PRD CA par dossier";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDDeclarationActiviteCAC = "PRD Déclaration activité CAC";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDDeclarationActiviteCAC2 = "PRD Déclaration activité CAC 2";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDElementsFacturationDossier
            = "PRD Eléments de facturation par dossier";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDElementsFacturationMission
            = "PRD Eléments de facturation par mission";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDElementsNonFacturesDossier
            = "PRD Eléments non facturés par dossier";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDElementsNonFacturesMission
            = "PRD Eléments non facturés par mission";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDTempsDossierPxRevient = "PRD Temps dossier - Prix de revient";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDTempsDossierPxVente = "PRD Temps dossier - Prix de vente";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDTempsCollabNbreHeures
            = "PRD Temps collaborateur - Nombre d'heures";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDTotauxHebdomadaires = "PRD Totaux hebdomadaires";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDFraisDeMission = "PRD Frais de mission";
        public const string cszLibelleForEtatFactuEtatsCabinetPRDListeEnCoursRepriseAN
            = "PRD Liste des en-cours et reprises d'à nouveaux";
        /// <summary>
        /// Dossier report captions, all starting with "DOS"; the label sizes use decimal commas,
        /// for example "61,0 x 27,0".
        /// </summary>
        public const string cszLibelleForEtatFactuDossiersMissionsProspect = "DOS Missions des dossiers prospect";
        public const string cszLibelleForEtatFactuDossiersMissionsProduction = "DOS Missions des dossiers en production";
        public const string cszLibelleForEtatFactuDossiersListeGenerale = "DOS Dossiers : liste générale";
        public const string cszLibelleForEtatFactuDossiersEntreeSortieClients = "DOS Entrée - sortie des clients";
        public const string cszLibelleForEtatFactuDossiersEtiquette105x37 = "DOS Etiquettes 105,0 x 37,0";
        public const string cszLibelleForEtatFactuDossiersEtiquette610x270 = "DOS Etiquettes 61,0 x 27,0";
        public const string cszLibelleForEtatFactuDossiersEtiquette991x339 = "DOS Etiquettes 99,1 x 33,9";
        public const string cszLibelleForEtatFactuDossiersEtiquette889x270 = "DOS Etiquettes 88,9 x 27,0";
        /// <summary>
        /// Captions for the production data choice and for group boxes; two captions share the text
        /// "Sélection des données", so the text alone does not tell the two groups apart.
        /// </summary>
        public const string cszNameOptChoixDataProdNombreUnites = "Nombre d'unités";
        public const string cszNameOptChoixDataProdNombreHeures = "Nombre d'heures";
        public const string cszNameGrpDateDebFin01PrincipVisiblePeriodeDeCalcul = "Période de calcul";
        public const string cszNameGrpDateDebFin01PrincipVisiblePeriode_n = "Période n";
        public const string cszNameGrpEcartProdFacture = "Ecarts(production - facture)";
        public const string cszNameGrpSelectDatasEvtAct = "Sélection des données";
        public const string cszNameGrpSelectionCatOlg = "Sélection des données";
        public const string cszNameGrpContTypeContact = "Type de contact";
        public const string cszNameGrpCategoriesProduction = "Catégories des lignes de production";
        /// <summary>
        /// Captions for production status and checkbox options.
        /// </summary>
        public const string cszNameGrpStatutLigneProdEnCours = "Statut de la ligne de production : à nouveau et en-cours";
        public const string cszNameCheckboxGestionEnCoursCoche = "Gestion des en-cours : en-cours coché";
        public const string cszNameCheckboxRepriseANEnCoursFacturation = "Reprise d'à nouveaux : en-cours de facturation";
        public const string cszNameCheckboxRepriseANSaisieTPFMFD =
            "Reprise d'à nouveaux : saisie des temps et des frais de missions ou frais et débours";
        public const string cszNameCheckboxRepriseANSaisieTpsSimplifiee = "Reprise d'à nouveaux : saisie des temps simplifiée";
        public const string cszNameCheckboxSaisieTPFMKMFD = "Saisie des temps et des frais et débours";
        /// <summary>
        /// Single-word terms, one in lower case and one in mixed case.
        /// </summary>
        public const string cszTermeCoala = "coala";
        public const string cszTermeFacturX = "FacturX";
        /// <summary>
        /// File-name endings that include the extension, so they join to a base name: a base "F001"
        /// gives "F001_Echeancier.pdf" and "F001_Annexe.pdf".
        /// </summary>
        public const string cszEndNameFileEcheancierPdf = "_Echeancier.pdf";
        public const string cszEndNameFileAnnexePdf = "_Annexe.pdf";
        /// <summary>
        /// Excel extensions in several spellings: with and without the dot, in mixed and in lower
        /// case. A plain == or ordinal comparison treats ".Xlsx" and ".xlsx" as different, so
        /// comparing an extension read from disk needs StringComparison.OrdinalIgnoreCase or the
        /// matching case.
        /// </summary>
        public const string cszExcelFileShortExtensionXls = "Xls";
        public const string cszExcelFileExtensionXls = ".Xls";
        public const string cszExcelFileShortExtensionXlsx = "Xlsx";
        public const string cszExcelFileExtensionXlsx = ".Xlsx";
        public const string cszExcelFileExtensionXlsxWithPointToLower = ".xlsx";
        public const string cszExcelFileExtensionXlsWithPointToLower = ".xls";
        /// <summary>
        /// Variable type codes from 1 to 8, one per data kind.
        /// </summary>
        public const int ciTypeVariabgalneVoChaine = 1;
        public const int ciTypeVariabgalneVoDate = 2;
        public const int ciTypeVariabgalneVoBooleen = 3;
        public const int ciTypeVariabgalneVoEntier = 4;
        public const int ciTypeVariabgalneVoMonnaie = 5;
        public const int ciTypeVariabgalneVoReel = 6;
        public const int ciTypeVariabgalneVoListe = 7;
        public const int ciTypeVariabgalneVoImage = 8;
        /// <summary>
        /// Invoice output modes PS, MOD and CHOIX; they differ in length, so a fixed-width field
        /// needs five characters.
        /// </summary>
        public const string cszImprFactSortiePS = "PS";
        public const string cszImprFactSortieModelisation = "MOD";
        public const string cszImprFactSortieChoix = "CHOIX";
        /// <summary>
        /// Print-and-number choices: number and print 1, print without numbering 2, give up 3.
        /// </summary>
        public const int ciImprNumerFacturesNumeroterImprimer = 1;
        public const int ciImprNumerFacturesNePasNumeroterImprimer = 2;
        public const int ciImprNumerFacturesAbandonner = 3;
        /// <summary>
        /// Invoice document parts: main document 1, schedule 2, annex 3.
        /// </summary>
        public const int ciImprFactureRptDocumentPrincipal = 1;
        public const int ciImprFactureRptEcheancier = 2;
        public const int ciImprFactureRptAnnexe = 3;
        /// <summary>
        /// XML tag names for invoice parts. XML element names are case-sensitive, so they must be
        /// written and read in exactly this case.
        /// </summary>
        public const string cszTagNameFactureEntetePied = "FactureEntetePied";
        public const string cszTagNameLigneFacture = "LigneFacture";
        public const string cszTagNameAnnexe = "Annexe";
        public const string cszTagNameEcheancier = "Echeancier";
        public const string cszTagNameLignesTVA = "LignesTVA";
        /// <summary>
        /// Correction choices for production lines, 1 to 3.
        /// </summary>
        public const int ciCorrigerLignesProductionNonRefacturables1Prod = 1;
        public const int ciCorrigerLignesProductionRefacturables2Prod = 2;
        public const int ciCorrigerLignesProductionRefacturables3Prod = 3;
        /// <summary>
        /// Where due dates print: main document 0, schedule 1, not at all 2.
        /// </summary>
        public const int ciImprEcheancesFactureOnDocumentPrincipal = 0;
        public const int ciImprEcheancesFactureOnDocumentEcheancier = 1;
        public const int ciImprEcheancesFactureNoImpression = 2;
        /// <summary>
        /// Dollar sign; the JSON keys further down all start with it, so cszDollar + "url" equals
        /// cszLibelleUrlJson.
        /// </summary>
        public const string cszDollar = "$";
        /// <summary>
        /// File name of the PostScript header.
        /// </summary>
        public const string cszFileNameEntetePS = "entete.ps";
        /// <summary>
        /// Parameter count and zero-based column positions; grid columns are indexed from 0, so
        /// ciNoColumnIndex3 is the fourth column.
        /// </summary>
        public const int ciNbreParam6 = 6;
        public const int ciNoColumnIndex0 = 0;
        public const int ciNoColumnIndex1 = 1;
        public const int ciNoColumnIndex2 = 2;
        public const int ciNoColumnIndex3 = 3;
        /// <summary>
        /// Product kind codes 0 to 2.
        /// </summary>
        public const int ciTypeProduitForNamAssembleeGenerale = 0;
        public const int ciTypeProduitForNamSaisieTVA = 1;
        public const int ciTypeProduitForNamLiasseFiscale = 2;
        /// <summary>
        /// Double-precision rates and limits. 5.0 and 1.00 are stored exactly, but 1.20 has no
        /// exact binary form, so a computed value compared with == to
        /// clfValeurLimiteCritereQualitatForTypeTVA can fail and a small tolerance is needed.
        /// </summary>
        public const double clfTauxAugmentationPlanFact = 5.0;
        public const double clfArrondiPlanFact = 5.0;
        public const double clfValeurLimiteCritereQualitatForTypeTVA = 1.20;
        public const double clfValeurLimiteForRepartBudgetPourcentage = 1.00;
        /// <summary>
        /// Search scope: budgeted activities 1, actual 2, all 3.
        /// </summary>
        public const int ciRechInTbqActivitesBudgetees = 1;
        public const int ciRechInTbqActivitesRealisees = 2;
        public const int ciRechInTbqActivitesToutes = 3;
        /// <summary>
        /// Access launch codes. "BUDGETS" is a prefix of the other three, so StartsWith("BUDGETS")
        /// matches all four and equality is needed to pick one.
        /// </summary>
        public const string cszTypeLancementAccessBudgetsValo = "BUDGETS_VALO";
        public const string cszTypeLancementAccessBudgets = "BUDGETS";
        public const string cszTypeLancementAccessBudgetsUnCollab = "BUDGETS_UN_COLL";
        public const string cszTypeLancementAccessBudgetsValoUnCollab = "BUDGETS_UN_COLL_VALO";
        /// <summary>
        /// Load-plan codes start with a digit from 1 to 6 that sets their order in an ordinal sort;
        /// the digit 2 is shared by the two presence codes, so the first character alone does not
        /// identify a code.
        /// </summary>
        public const string cszEtatPdc1TpsBudget = "1TPS_BUDGET";
        public const string cszEtatPdc2TpsPresenceReel = "2TPS_PRESENCE_REEL";
        public const string cszEtatPdc2TpsPresenceTheorique = "2TPS_PRESENCE_THEO";
        public const string cszEtatPdc3TpsAdministratif = "3TPS_ADM";
        public const string cszEtatPdc4TpsAbsenceRTTCP = "4TPS_ABS_RTT_CP";
        public const string cszEtatPdc5TpsEcartActivite = "5TPS_ECART_ACTI";
        public const string cszEtatPdc6PourcentageEcartActivite = "6POURC_ECART_ACTI";
        /// <summary>
        /// Report number 5 for the hours detail report.
        /// </summary>
        public const int clNoEtatEEDetailHeuresCollabActDoss = 5;
        /// <summary>
        /// Label length choices 0 to 5; 5 means no cutting.
        /// </summary>
        public const int clTypeLibelleSubString200 = 0;
        public const int clTypeLibelleLeft100 = 1;
        public const int clTypeLibelleLeft30 = 2;
        public const int clTypeLibelleLeft10 = 3;
        public const int clTypeLibelleLeft8 = 4;
        public const int clTypeLibelleNone = 5;
        /// <summary>
        /// Names of two views.
        /// </summary>
        public const string cszViewMissionsForTgi02 = "viewMissionsForTgi02";
        public const string cszViewFactureEcheancier10 = "viewFactureEcheancier10";
        /// <summary>
        /// Version of the ISO 20022 direct-debit initiation message used in SEPA files; the version
        /// text must appear exactly as given in the namespace and message identification of the
        /// generated file.
        /// </summary>
        public const string cszPrlvtSepaPainNoVerion002 = "pain.008.001.02";
        public const string cszPrlvtSepaPrvtId = "PrvtId";
        /// <summary>
        /// Codes that mark a change of bank details on a mandate; "SMND" is a prefix of "SMNDA", so
        /// a StartsWith test on the shorter one matches both. SMNDA is the SEPA amendment code for
        /// a debtor account moved to another bank.
        /// </summary>
        public const string cszPrlvtChgtCodeBICDossierSMND = "SMND";
        public const string cszPrlvtChgtCodeBICDossierSMNDA = "SMNDA";
        public const string cszPrlvtCodeSEPA = "SEPA";
        /// <summary>
        /// PDF converter choices and a printer name. The printer name is upper-case "PDFCREATOR"
        /// while the choice reads "PDFCreator", so an ordinal comparison between the two is false.
        /// </summary>
        public const string cszChoixConverterPdfABCPdf = "ABCPdf";
        public const string cszChoixConverterPdfPDFCreator = "PDFCreator";
        public const string cszChoixConverterPdfMicrosoftWord = "MicrosoftWord";
        public const string cszPrinterNamePDFCREATOR = "PDFCREATOR";
        /// <summary>
        /// Quote and engagement-letter editing choices, one word each.
        /// </summary>
        public const string cszChoixEditDevisLMDevisProjet = "DevisProjet";
        public const string cszChoixEditDevisLMDevisPresentation = "DevisPresentation";
        public const string cszChoixEditDevisLMLettreMission = "LettreMission";
        /// <summary>
        /// Class description names for invoice modelling. The four Ligne* values here hold the same
        /// text as the four cszNameClasseDescrFor* values below (for example both hold
        /// "LigneTVAModelisation"), so either field gives the same string.
        /// </summary>
        public const string cszClasseDescrForImprFactFactureEntetePiedModelisation = "FactureEntetePiedModelisation";
        public const string cszClasseDescrForImprFactLigneFactureModelisation = "LigneFactureModelisation";
        public const string cszClasseDescrForImprFactLigneAnnexeModelisation = "LigneAnnexeModelisation";
        public const string cszClasseDescrForImprFactLigneEcheancierModelisation = "LigneEcheancierModelisation";
        public const string cszClasseDescrForImprFactLigneTVAModelisation = "LigneTVAModelisation";
        public const string cszNameClasseDescrForLigneAnnexeModelisation = "LigneAnnexeModelisation";
        public const string cszNameClasseDescrForLigneEcheancierModelisation = "LigneEcheancierModelisation";
        public const string cszNameClasseDescrForLigneTVAModelisation = "LigneTVAModelisation";
        public const string cszNameClasseDescrForLigneFactureModelisation = "LigneFactureModelisation";
        public const string cszNameClasseDescrForModelisationFactureModelisation = "ModelisationFacture";
        /// <summary>
        /// Site application name in lower case.
        /// </summary>
        public const string cszNameApplicationSiteModelisation = "site";
        /// <summary>
        /// Names of list attributes; each starts with "aLst".
        /// </summary>
        public const string cszNameListeAttributLigneAnnexe = "aLstLigneAnnexe";
        public const string cszNameListeAttributLigneTVA = "aLstLigneTVA";
        public const string cszNameListeAttributLigneEcheancier = "aLstLigneEcheancier";
        public const string cszNameListeAttributLigneFacture = "aLstLigneFacture";
        /// <summary>
        /// JSON keys of an SData feed, each starting with "$": total count, list of resources,
        /// descriptor, URL and key. Reading them from parsed JSON needs exactly this spelling,
        /// including the dollar sign.
        /// </summary>
        public const string cszLibelleTotalResultsJson = "$totalResults";
        public const string cszLibelleResourcesJson = "$resources";
        public const string cszLibelleDescriptorJson = "$descriptor";
        public const string cszLibelleUrlJson = "$url";
        public const string cszLibelleKeyJson = "$key";
        /// <summary>
        /// Server-relative path starting with "/"; it has to be joined to a base address, and a
        /// base ending with "/" needs one slash removed to avoid a doubled slash.
        /// </summary>
        public const string cszUrlForListeModelesFacture = "/sdata/coalascript/PilDev/Facture/modeles";
        /// <summary>
        /// Lower-case attribute names for the XML or JSON description.
        /// </summary>
        public const string cszNameAttributForXmlOrJsonFile = "file";
        public const string cszNameAttributForXmlFormat = "format";
        public const string cszNameAttributForXmlTag = "tag";
        public const string cszNameAttributForXmlKey = "key";
        public const string cszNameAttributForXmlUrl = "url";
        public const string cszNameAttributForXmlTemplate = "template";
        /// <summary>
        /// Names of the XML description files, one per invoice part.
        /// </summary>
        public const string cszNameFileDescrModImprFactFactureEntetePiedDescrXml = "FactureEntetePiedDescrXml";
        public const string cszNameFileDescrModImprFactLigneFactureDescrXml = "LigneFactureDescrXml";
        public const string cszNameFileDescrModImprFactLigneAnnexeDescrXml = "LigneAnnexeDescrXml";
        public const string cszNameFileDescrModImprFactLigneEcheancierDescrXml = "LigneEcheancierDescrXml";
        public const string cszNameFileDescrModImprFactLigneTVADescrXml = "LigneTVADescrXml";
        /// <summary>
        /// Field names for invoice data in XML. All end in "Xml", and their first three letters
        /// group them (fac, fai, fli, fav, fae, lfi), so a prefix test can pick one group.
        /// </summary>
        public const string cszNameFieldDescrFactureFaiMontantDuXml = "faiMontantDuXml";
        public const string cszNameFieldDescrFactureFacDateXml = "facDateXml";
        public const string cszNameFieldDescrFactureFacDateEcheanceXml = "facDateEcheanceXml";
        public const string cszNameFieldDescrFactureFacNumeroPieceXml = "facNumeroPieceXml";
        public const string cszNameFieldDescrFactureFacCompteClientXml = "facCompteClientXml";
        public const string cszNameFieldDescrFactureFaiMontantTotalHTXml = "faiMontantTotalHTXml";
        public const string cszNameFieldDescrFactureFaiMontantTotalTVAXml = "faiMontantTotalTVAXml";
        public const string cszNameFieldDescrFactureFaiMontantTotalTTCXml = "faiMontantTotalTTCXml";
        public const string cszNameFieldDescrFactureFacEstUnAvoirXml = "facEstUnAvoirXml";
        public const string cszNameFieldDescrFactureFacExisteUnAcompteXml = "facExisteUnAcompteXml";
        public const string cszNameFieldDescrFactureFacMontantEstDuParCabinetXml = "facMontantEstDuParCabinetXml";
        public const string cszNameFieldDescrFactureFaiMillesimeXml = "faiMillesimeXml";
        public const string cszNameFieldDescrFactureFaiTotalTTCEnLettreXml = "faiTotalTTCEnLettreXml";
        public const string cszNameFieldDescrFactureFaiMontantDuEnLettreXml = "faiMontantDuEnLettreXml";
        public const string cszNameFieldDescrFactureFaiDateEcheancePresentationEcheancierXml = "faiDateEcheancePresentationEcheancierXml";
        public const string cszNameFieldDescrFactureFliTitreXml = "fliTitreXml";
        public const string cszNameFieldDescrFactureFliLibelleXml = "fliLibelleXml";
        public const string cszNameFieldDescrFactureFliCommentaireXml = "fliCommentaireXml";
        public const string cszNameFieldDescrFactureFliPiedFactureXml = "fliPiedFactureXml";
        public const string cszNameFieldDescrFactureFliInformationsGeneralesFactureXml = "fliInformationsGeneralesFactureXml";
        public const string cszNameFieldDescrFactureFaiRaisonSocialeDossierXml = "faiRaisonSocialeDossierXml";
        public const string cszNameFieldDescrFactureFaiAdresse1DossierXml = "faiAdresse1DossierXml";
        public const string cszNameFieldDescrFactureFaiAdresse2DossierXml = "faiAdresse2DossierXml";
        public const string cszNameFieldDescrFactureFaiAdresse3DossierXml = "faiAdresse3DossierXml";
        public const string cszNameFieldDescrFactureFaiCodePostalDossierXml = "faiCodePostalDossierXml";
        public const string cszNameFieldDescrFactureFaiVilleDossierXml = "faiVilleDossierXml";
        public const string cszNameFieldDescrFactureFaiLibellePaysDossierXml = "faiLibellePaysDossierXml";
        public const string cszNameFieldDescrFactureFaiActiviteClientXml = "faiActiviteClientXml";
        public const string cszNameFieldDescrFactureFaiNoTVAIntraClientXml = "faiNoTVAIntraClientXml";
        public const string cszNameFieldDescrFactureFaiModeTVACourtXml = "faiModeTVACourtXml";
        public const string cszNameFieldDescrFactureFaiModeTVACompletXml = "faiModeTVACompletXml";
        public const string cszNameFieldDescrFactureFaiNomBanqueDossierXml = "faiNomBanqueDossierXml";
        public const string cszNameFieldDescrFactureFaiAdresseBanqueDossierXml = "faiAdresseBanqueDossierXml";
        public const string cszNameFieldDescrFactureFaiIBANFormatXml = "faiIBANFormatXml";
        public const string cszNameFieldDescrFactureFaiRIBFormateXml = "faiRIBFormateXml";
        public const string cszNameFieldDescrFactureFaiRaisonSocialeEntiteXml = "faiRaisonSocialeEntiteXml";
        public const string cszNameFieldDescrFactureFaiAdresse1EntiteXml = "faiAdresse1EntiteXml";
        public const string cszNameFieldDescrFactureFaiAdresse2EntiteXml = "faiAdresse2EntiteXml";
        public const string cszNameFieldDescrFactureFaiAdresse3EntiteXml = "faiAdresse3EntiteXml";
        public const string cszNameFieldDescrFactureFaiCodePostalEntiteXml = "faiCodePostalEntiteXml";
        public const string cszNameFieldDescrFactureFaiVilleEntiteXml = "faiVilleEntiteXml";
        public const string cszNameFieldDescrFactureFaiLibelleSocieteCapitalEurosEntiteXml = "faiLibelleSocieteCapitalEurosEntiteXml";
        public const string cszNameFieldDescrFactureFaiNumeroTVAIntraCommunautaireEntiteXml = "faiNumeroTVAIntraCommunautaireEntiteXml";
        public const string cszNameFieldDescrFactureFaiEntiteEnteteFacture1Xml = "faiEntiteEnteteFacture1Xml";
        public const string cszNameFieldDescrFactureFaiEntiteEnteteFacture2Xml = "faiEntiteEnteteFacture2Xml";
        public const string cszNameFieldDescrFactureFaiEntiteEnteteFacture3Xml = "faiEntiteEnteteFacture3Xml";
        public const string cszNameFieldDescrFactureFaiEntiteEnteteFacture4Xml = "faiEntiteEnteteFacture4Xml";
        /// <summary>
        /// TVA line fields with the fav prefix.
        /// </summary>
        public const string cszNameFieldDescrTypeLigneTVAXml = "favTypeLigneTVAXml";
        public const string cszNameFieldDescrTauxTVAXml = "favTauxTVAXml";
        public const string cszNameFieldDescrMontantHTTVAXml = "favMontantHTTVAXml";
        public const string cszNameFieldDescrMontantTVAXml = "favMontantTVAXml";
        public const string cszNameFieldDescrEstMontantTauxTVAXml = "favEstMontantTauxTVAXml";
        public const string cszNameFieldDescrNoEnregFacXml = "facNoEnregXml";
        /// <summary>
        /// Schedule due-date and amount fields with the fae prefix.
        /// </summary>
        public const string cszNameFieldDescrFaeMontantTTCXml = "faeMontantTTCXml";
        public const string cszNameFieldDescrFaeDateEcheanceXml = "faeDateEcheanceXml";
        public const string cszNameFieldDescrPathFileNameImageFacXml = "facPathFileNameImageXml";
        public const string cszNameFieldDescrMontantTotalFactureOuMtTVAXml = "favMontantTotalFactureOuMtTVAXml";
        public const string cszNameFieldDescrLibelleTotalFactureXml = "favLibelleTotalFactureXml";
        public const string cszNameFieldDescrMettreEnCaractereGrasXml = "favMettreEnCaractereGrasXml";
        /// <summary>
        /// Invoice option fields, most starting with fac; they hold the choices that change how an
        /// invoice prints.
        /// </summary>
        public const string cszNameFieldDescrFacEstPrelevementHorsFactureXml = "facEstPrelevementHorsFactureXml";
        public const string cszNameFieldDescrAvecImpressionPapillonBasDePageXml = "facAvecImpressionPapillonBasDePageXml";
        public const string cszNameFieldDescrAvecImpressionCadresPageXml = "facAvecImpressionCadresPageXml";
        public const string cszNameFieldDescrAvecImpressionSurPapierEnteteXml = "facImpressionSurPapierEnteteXml";
        public const string cszNameFieldDescrAvecCorrespondanceFrancsXml = "facAvecCorrespondanceFrancsXml";
        public const string cszNameFieldDescrAvecTVAIntraCommClientXml = "facAvecTVAIntraCommClientXml";
        public const string cszNameFieldDescrGrpSansNbreEtTauxLigneFactureTPXml = "facGrpSansNbreEtTauxLigneFactureTPXml";
        public const string cszNameFieldDescrGrpImprFactureAvecNomPaysClientXml = "facGrpImprFactureAvecNomPaysClientXml";
        public const string cszNameFieldDescrGrpImprFactureSansTauxLignesFacturesCOXml = "facGrpImprFactureSansTauxLignesFacturesCOXml";
        public const string cszNameFieldDescrGrpImprFactureSansTauxLignesFacturesRCXml = "facGrpImprFactureSansTauxLignesFacturesRCXml";
        public const string cszNameFieldDescrGrpImprFactureSansTauxLignesFacturesRFXml = "facGrpImprFactureSansTauxLignesFacturesRFXml";
        public const string cszNameFieldDescrFactureVerrouilleeXml = "facFactureVerrouilleeXml";
        public const string cszNameFieldDescrFactureProjetXml = "facFactureProjetXml";
        public const string cszNameFieldDescrFactureProjetOuVerrouilleeXml = "facFactureProjetOuVerrouilleeXml";
        public const string cszNameFieldDescrFactureImprimeeXml = "facFactureImprimeeXml";
        public const string cszNameFieldDescrFactureComptabiliseeXml = "facFactureComptabiliseeXml";
        public const string cszNameFieldDescrFactureFliLigne01EcheancierReduitXml = "fliLigne01EcheancierReduitXml";
        public const string cszNameFieldDescrFactureFliLigne02EcheancierReduitXml = "fliLigne02EcheancierReduitXml";
        public const string cszNameFieldDescrFactureFliLigne03EcheancierReduitXml = "fliLigne03EcheancierReduitXml";
        public const string cszNameFieldDescrFactureFliLigne04EcheancierReduitXml = "fliLigne04EcheancierReduitXml";
        public const string cszNameFieldDescrFactureFaiEcheancier12MoisXml = "faiEcheancier12MoisXml";
        public const string cszNameFieldDescrFactureFliInformationsBancairesEcheancierReduitXml = "fliInformationsBancairesEcheancierReduitXml";
        public const string cszNameFieldDescrFactureFacEcheancierEstReduitXml = "facEcheancierEstReduitXml";
        public const string cszNameFieldDescrFactureFacExistecheancierXml = "facExistecheancierXml";
        public const string cszNameFieldDescrFactureFacMontantAcompteXml = "facMontantAcompteXml";
        public const string cszNameFieldDescrFactureFacLibelleAcompteXml = "facLibelleAcompteXml";
        public const string cszNameFieldDescrFactureFaiLibelleProjetPrlvtXml = "faiLibelleProjetPrlvtXml";
        public const string cszNameFieldDescrFactureFaiLibelleFactureAvoirPHFXml = "faiLibelleFactureAvoirPHFXml";
        public const string cszNameFieldDescrFactureFaiConditionReglementXml = "faiConditionReglementXml";
        public const string cszNameFieldDescrFactureFaiNiveauRegroupementImprXml = "faiNiveauRegroupementImprXml";
        public const string cszNameFieldDescrFactureFaiSupprimerAimableReglementXml = "faiSupprimerAimableReglementXml";
        /// <summary>
        /// Twelve date and amount pairs numbered 1 to 12 without leading zeros. The name for index
        /// n is "faiImpEcheancierOneDate" + n + "Xml", so n = 7 gives
        /// "faiImpEcheancierOneDate7Xml", and the amount names follow the same pattern with
        /// Montant.
        /// </summary>
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate1Xml = "faiImpEcheancierOneDate1Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant1Xml = "faiImpEcheancierOneMontant1Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate2Xml = "faiImpEcheancierOneDate2Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant2Xml = "faiImpEcheancierOneMontant2Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate3Xml = "faiImpEcheancierOneDate3Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant3Xml = "faiImpEcheancierOneMontant3Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate4Xml = "faiImpEcheancierOneDate4Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant4Xml = "faiImpEcheancierOneMontant4Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate5Xml = "faiImpEcheancierOneDate5Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant5Xml = "faiImpEcheancierOneMontant5Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate6Xml = "faiImpEcheancierOneDate6Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant6Xml = "faiImpEcheancierOneMontant6Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate7Xml = "faiImpEcheancierOneDate7Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant7Xml = "faiImpEcheancierOneMontant7Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate8Xml = "faiImpEcheancierOneDate8Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant8Xml = "faiImpEcheancierOneMontant8Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate9Xml = "faiImpEcheancierOneDate9Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant9Xml = "faiImpEcheancierOneMontant9Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate10Xml = "faiImpEcheancierOneDate10Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant10Xml = "faiImpEcheancierOneMontant10Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate11Xml = "faiImpEcheancierOneDate11Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant11Xml = "faiImpEcheancierOneMontant11Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneDate12Xml = "faiImpEcheancierOneDate12Xml";
        public const string cszNameFieldDescrFactureFaiImpEcheancierOneMontant12Xml = "faiImpEcheancierOneMontant12Xml";
        /// <summary>
        /// SEPA mandate reference and signature-date fields.
        /// </summary>
        public const string cszNameFieldDescrFactureFaiRUMMandatSepaXml = "faiRUMMandatSepaXml";
        public const string cszNameFieldDescrFactureFaiDateSignatureMandatSepaXml = "faiDateSignatureMandatSepaXml";
        /// <summary>
        /// Invoice line fields with the lfi prefix.
        /// </summary>
        public const string cszNameFieldDescrFactureLfiRangXml = "lfiRangXml";
        public const string cszNameFieldDescrFactureLfiCommentaireLigneXml = "lfiCommentaireLigneXml";
        public const string cszNameFieldDescrFactureLfiLibelleRuptureXml = "lfiLibelleRuptureXml";
        public const string cszNameFieldDescrFactureLfiLibelleLigneXml = "lfiLibelleLigneXml";
        public const string cszNameFieldDescrFactureLfiMontantTotalXml = "lfiMontantTotalXml";
        public const string cszNameFieldDescrFactureLfiPrixUnitaireXml = "lfiPrixUnitaireXml";
        public const string cszNameFieldDescrFactureLfiNombreXml = "lfiNombreXml";
        public const string cszNameFieldDescrFactureLfiAnnexeXml = "lfiAnnexeXml";
        public const string cszNameFieldDescrFactureLfiEstCommentaireLigneXml = "lfiEstCommentaireLigneXml";
        public const string cszNameFieldDescrFactureLfiEstSousTotalLigneXml = "lfiEstSousTotalLigneXml";
        public const string cszNameFieldDescrFactureLfiEstAcompteDeduitXml = "lfiEstAcompteDeduitXml";
        /// <summary>
        /// Data kinds for TVA lines in the invoice XML, 0 to 5.
        /// </summary>
        public const int ciTypeDataForLigneTVAFactureXmlMontantHT = 0;
        public const int ciTypeDataForLigneTVAFactureXmlLigneTVA = 1;
        public const int ciTypeDataForLigneTVAFactureXmlMontantTTC = 2;
        public const int ciTypeDataForLigneTVAFactureXmlMontantAcompte = 3;
        public const int ciTypeDataForLigneTVAFactureXmlMontantDuAvecAcompte = 4;
        public const int ciTypeDataForLigneTVAFactureXmlMontantTotalAPayerSansTVA = 5;
        /// <summary>
        /// Captions for the deposit and deduction fields.
        /// </summary>
        public const string cszLibelleFieldDescrNoEnregFacXML = "No enregistrement facture";
        public const string cszLibelleFieldDescrNoEnregLfcXML = "No enregistrement acompte déduit";
        public const string cszLibelleFieldDescrLfcNumeroPieceFactureXml = "No pièce facture d'acompte";
        public const string cszLibelleFieldDescrLfcDateFactureXml = "Date facture d'acompte";
        public const string cszLibelleFieldDescrLfcLibelleAcompteXml = "Libellé d'acompte";
        public const string cszLibelleFieldDescrLfcTauxTVAAcompteXml = "Taux de TVA";
        public const string cszLibelleFieldDescrLfcMontantAcompteXml = "Montant acompte";
        public const string cszLibelleFieldDescrLfcMontantAcompteDeduitXml = "Montant acompte déduit";
        public const string cszLibelleFieldDescrLfcMontantAcompteDeduitDeviseXml = "Mt acompte déduit devise";
        /// <summary>
        /// Column widths for grids. DataGridViewColumn.Width is set in pixels, so these values are
        /// pixel counts.
        /// </summary>
        public const int ciWidthColumnLigneFactureNumeroFacture = 120;
        public const int ciWidthColumnLigneFactureCodeCommentaire = 80;
        public const int ciWidthColumnReglesCodeCompte = 60;
        public const int ciWidthColumnReglesLibelleSectionAnalytique = 60;
        public const int ciWidthColumnReglesCodeSectionAnalytique = 60;
        public const int ciWidthColumnReglesCodeStatistique = 60;
        public const int ciWidthColumnRangRegle = 45;
        public const int ciWidthColumnNonReconductibleRegle = 55;
        public const int ciWidthColumnRegroupementRegle = 45;
        public const int ciWidthColumnNomCollaborateurForPriberelGlobal = 100;
        public const int ciWidthColumnNoOrdreRegle = 50;
        public const int ciWidthColumnTypeCategorieRegle = 55;
        public const int ciWidthColumnChkPourcentageRegle = 50;
        public const int ciWidthColumnMontantOrPourcentageRegle = 60;
        public const int ciWidthColumnChkNonRevalorisable = 60;
        public const int ciWidthColumnChkJustificatifFM = 40;
        public const int ciWidthColumnDateFacturationUlterieure = 70;
        public const int ciWidthColumnNombreSecondesParOperation = 90;
        public const int ciWidthColumnCoefficientFacture = 90;
        public const int ciWidthColumnNombreFacture = 90;
        public const int ciWidthColumnPrixRevientTotal = 90;
        public const int ciWidthColumnQuantième = 90;
        public const int ciWidthColumnEffectueParClient = 90;
        public const int ciWidthColumnNonFacturable = 90;
        public const int ciWidthColumnLienLogicielComptabilite = 90;
        public const int ciWidthColumnChkPriberelIssuPrestaARegrouperFromDimTravailDevis = 80;
        public const int ciWidthColumnNonValorisable = 90;
        public const int ciWidthColumnLibelleQualification = 90;
        public const int ciWidthColumnLibelleQualitatifNam = 90;
        public const int ciWidthColumnLibelleModeValorisation = 90;
        public const int ciWidthColumnLibelleTypeFacture = 90;
        public const int ciWidthColumnLibelleTypeEcriture = 90;
        public const int ciWidthColumnLibelleValorProdRegrpt = 150;
        public const int ciWidthColumnPrixVenteTotal = 60;
        public const int ciWidthColumnPrixVenteUnitaire = 60;
        public const int ciWidthColumnQteForfaitTP = 60;
        public const int ciWidthColumnChkForfaitTP = 60;
        public const int ciWidthColumnLibellePeriodiciteForPriberelGlob = 90;
        public const int ciWidthColumnLibellePeriodiciteForPriberelDet = 100;
        /// <summary>
        /// Month column widths for global budgets; twelve columns take 12 × 55 = 660 pixels at the
        /// larger width and 12 × 45 = 540 at the smaller one.
        /// </summary>
        public const int ciWidthColumnOneMonthForPriberelGlob55 = 55;
        public const int ciWidthColumnOneMonthForPriberelGlob45 = 45;
        /// <summary>
        /// Grid column headers. Some texts repeat: "Libellé" is used twice and "Act. non prévue"
        /// twice, so a header text does not identify a single column; the field, or the column name
        /// set from it, does.
        /// </summary>
        public const string cszNameColumnChkBoxAffecterModPlanFact = "Attr. factur. Modèle";
        public const string cszNameColumnChkBoxRefFactActPrev = "Attributs 'Ref. act. prévues' du modèle";
        public const string cszNameGrpChkBoxesImprAnnexe = "Imprimer les annexes";
        public const string cszNameColumnChkRecondPriberelSelonAnnee = "Recond Priberel selon année";
        public const string cszNameColumnChkModifDatesBudget = "Modifier les données";
        public const string cszNameColumnChkAvecAttributsModeleBudget = "Avec les attributs du modèle de budget";
        public const string cszNameColumnChkImportModeleBudget = "Importer le modèle de budget";
        public const string cszNameColumnLibelleActivitePrevue = "Activité prévue";
        public const string cszNameColumnCodeActivitePrevue = "Code activité prévue";
        public const string cszColumnNameCodeFraisDebours = "Code FD";
        public const string cszColumnLibelleCodeFraisDebours = "Nature";
        public const string cszColumnNameCodeActivite = "Code act.";
        public const string cszColumnLibelleCodeActivite = "Activité";
        public const string cszNameColumnPeriodicitePriberel = "Périodicité";
        /// <summary>
        /// Header "PRFO", the same text that cszLibelleForPRFO wraps in parentheses.
        /// </summary>
        public const string cszNameColumnChkForfaitFD = "PRFO";
        public const string cszNameColumnChkNonRevalorisable = "Non revalor.";
        public const string cszNameColumnChkDejaFacture = "Déjà facturé";
        public const string cszNameColumnChkForfaitFOAC = "Forfait";
        public const string cszNameColumnChkColonneActiviteNonPrevue = "ANP.";
        public const string cszNameColumnQuantiteForfaitFOAC = "Quantité";
        public const string cszNameColumnLibelleLibreSaisieTemps = "Libellé";
        public const string cszNameColumnLibelleLibreFraisDebours = "Libellé";
        public const string cszNameColumnNombreHeuresSaisieTemps = "Temps";
        public const string cszNameColumnNombreFraisDebours = "Nbre";
        public const string cszNameColumnRepartPriberelGlobPourcentageHeuresTot = "% heures tot";
        public const string cszNameColumnRepartPriberelGlobNombreHeuresTot = "Heures tot";
        public const string cszNameColumnButtonCorrSepaCorrigerBqGesCab = "Modifier bq gest cab";
        public const string cszNameColumnButtonCorrSepaCorrigerBqPaye = "Modifier bq vrt paye";
        public const string cszNameColumnChkIndicateurFD = "FD";
        public const string cszNameColumnChkIndicateurFM = "FM";
        public const string cszNameColumnChkIndicateurJustifs = "Justifs";
        public const string cszNameColumnButtonModifCommentFacturation = "Modif Comm.";
        public const string cszNameColumnButtonModifMission = "Modif Miss.";
        public const string cszNameColumnChkBoxActNonPrev = "Act non prev";
        public const string cszNameColumnLibelleActNonPrevue = "Act. non prévue";
        public const string cszNameColumnChkBoxActNonPrevue = "Act. non prévue";
        public const string cszNameColumnDateFacturationUlterieure = "Dte fact. ult.";
        public const string cszNameColumnNbFOACAnp = "Nb FOAC";
        public const string cszNameColumnChkBoxRefFactActPrevLettreMission = "Réf. LM";
        public const string cszNameColumnChkBoxRefFactActPrevBudget = "Réf. PRIBEREL";
        public const string cszNameColumnChkBoxRefFactActPrevMission = "Réf. Mis";
        public const string cszNameColumnChkBoxRefFactActPrevDevisLM = "Réf. Devis";
        public const string cszNameColumnMicChkLettreMission = "Lettre de mission";
        public const string cszNameColumnMicChkToutesPrestationsEligibles = "Toutes prestations éligibles";
        public const string cszNameColumnValorMissPrixUnitaireVenteReel = "Pu Vente Réel";
        public const string cszNameColumnPrixRevientHoraire = "Prix revient horaire";
        public const string cszNameColumnPrixVenteHoraire = "Prix vente horaire";
        public const string cszNameColumnLfaOrRegCodeCommmentaire = "Ct";
        public const string cszNameColumnReglesCodeCompte = "Compte";
        public const string cszNameColumnReglesLibelleSectionAnalytique = "Section";
        public const string cszNameColumnReglesCodeSectionAnalytique = "Code section";
        public const string cszNameColumnRangRegle = "Rang";
        public const string cszNameColumnNomCollaborateurForPriberelGlobal = "Collaborateur";
        public const string cszNameColumnTypeCategorieRegle = "Type";
        public const string cszNameColumnDureeReportee = "Durée reportée";
        public const string cszNameColumnNouveauCollaborateur = "Nouveau collaborateur";
        /// <summary>
        /// Header "%", the same text as cszPourcentage.
        /// </summary>
        public const string cszNameColumnChkPourcentageCO = "%";
        public const string cszNameColumnMontantOrPourcentage = "Montant ou %";
        public const string cszNameColumnNombreSecondesParOperation = "Nb Sec opér.";
        public const string cszNameColumnCoefficientFacture = "Coeff facture";
        public const string cszNameColumnNombreFacture = "Nbre factures";
        public const string cszNameColumnPrixRevientTotal = "Px revient total";
        public const string cszNameColumnQuantième = "Quantième";
        public const string cszNameColumnEffectueParClient = "Effect. par client";
        public const string cszNameColumnNonFacturable = "Non facturable";
        public const string cszNameColumnLienLogicielComptabilite = "Lien logiciel comptabilité";
        public const string cszNameColumnChkPRIBERELIssuPrestationsARegrouperFromDimTravailDevis
            = "PRIBEREL Issu des prestations à regrouper";
        public const string cszNameColumnNonValorisable = "Non valorisable";
        public const string cszNameColumnLibelleQualification = "Qualification";
        public const string cszNameColumnLibelleQualitatifNam = "Crit. qualitatif";
        public const string cszNameColumnLibelleModeValorisation = "Mode valorisation";
        public const string cszNameColumnLibelleTypeFacture = "Type facture";
        public const string cszNameColumnLibelleTypeEcriture = "Type écriture";
        public const string cszNameColumnLibelleValorProdRegrpt = "Valor prod regrpt";
        public const string cszNameColumnPrixVenteTotal = "Prix vente total";
        public const string cszNameColumnPrixVenteUnitaire = "Prix vente unitaire";
        public const string cszNameColumnQteForfaitTP = "Qté Forfait (Activité)";
        public const string cszNameColumnChkForfaitTP = "Forfait (Activité)";
        public const string cszNameColumnRegRegroupement = "Regrp";
        public const string cszNameColumnRegNonReconductible = "Non rec.";
        public const string cszNameColumnRegCodeStatistique = "Code statistique";
        public const string cszNameColumnRegNoOrdre = "No ordre";
        public const string cszNameColumnEcheanceFactChkEcheanceNonPrelevee = "Echéance non prélevée";
        public const string cszNameColumnEcheanceFactImputationAvoirPrlvt = "Imputation avoir";
        public const string cszNameColumnEcheanceFactCommentairePrlvt = "Commentaire";
        public const string cszNameColumnEcheanceFactMontantTTC = "Montant TTC";
        public const string cszNameColumnPrlvtSepaNumeroMandat = "Numéro mandat";
        public const string cszNameColumnPrlvtSepaMontantEcheance = "Montant échéance";
        public const string cszNameColumnPrlvtSepaChkAmendement = "Amdnt";
        public const string cszNameColumnChkCabinetEtablissNew = "Cab. etab.";
        public const string cszNameColumnChkCabinetControleNew = "Cab. contr";
        public const string cszNameColumnChkFaitClientNew = "Fait client";
        public const string cszNameColumnEltFactMtTotalPxRevient = "Mt total Px revient";
        public const string cszNameColumnEltFactPxUnitairePxRevient = "Pu revient";
        public const string cszNameColumnEltFactMtTotalPxVente = "Montant vente";
        public const string cszNameColumnEltFactPxUnitairePxVente = "Pu vente";
        public const string cszNameColumnEltFactNombreProduction = "Nombre";
        public const string cszNameColumnEltFactLibelleActivite = "Activité";
        public const string cszNameColumnEltFactCollaborateur = "Coll";
        public const string cszNameColumnEltFactCategorie = "Cat.";
        public const string cszNameColumnEltFactMillesime = "Mill.";
        public const string cszNameColumnEltFactMission = "Mission";
        public const string cszNameColumnEltFactCommentaireFacturation = "Commentaire facturation";
        public const string cszNameColumnEltFactLibelleProduction = "Libellé";
        public const string cszNameColumnEltFactNumeroFacture = "Numéro facture";
        public const string cszColumnNameCodeDossier = "Code dossier";
        public const string cszColumnNameNomDossier = "Nom dossier";
        /// <summary>
        /// Right-click choices for billing rules. In the label and account groups, 2 is
        /// select-and-propagate and 3 is select only, but in the statistics-code group 2 is select
        /// only and 3 is select-and-propagate, so the same number leads to different actions from
        /// one group to the next.
        /// </summary>
        public const int ciTypeChoixOnClickDroitLibelleRegleFactuPropagerLibelle = 1;
        public const int ciTypeChoixOnClickDroitLibelleRegleFactuSelectPropagerLibelle = 2;
        public const int ciTypeChoixOnClickDroitLibelleRegleFactuSelectLibelle = 3;
        public const int ciTypeChoixOnClickDroitCompteRegleFactuPropagerCompte = 1;
        public const int ciTypeChoixOnClickDroitCompteRegleFactuSelectPropagerCompte = 2;
        public const int ciTypeChoixOnClickDroitCompteRegleFactuSelectCompte = 3;
        public const int ciTypeChoixOnClickDroitCodeStatRegleFactuPropagerCodeStat = 1;
        public const int ciTypeChoixOnClickDroitCodeStatRegleFactuSelectCodeStat = 2;
        public const int ciTypeChoixOnClickDroitCodeStatRegleFactuSelectPropagerCodeStat = 3;
        /// <summary>
        /// Propagation spans for amounts: 18 months 1, 24 months 2, 12 months 3, then
        /// calendar-quarter start, quarter end and up to the mission end date; the numbers are not
        /// in month order.
        /// </summary>
        public const int ciTypeChoixOnClickDroitMontantPropagerSur18Mois = 1;
        public const int ciTypeChoixOnClickDroitMontantPropagerSur24Mois = 2;
        public const int ciTypeChoixOnClickDroitMontantPropagerSur12mois = 3;
        public const int ciTypeChoixOnClickDroitMontantPropagerDebutTrimCivil = 4;
        public const int ciTypeChoixOnClickDroitMontantPropagerFinTrimCivil = 5;
        public const int ciTypeChoixOnClickDroitMontantPropagerJusqueDateFinMission = 6;
        /// <summary>
        /// Two default sheet names with different spellings; both are kept as separate values.
        /// </summary>
        public const string cszDefaultNameFeuilleExcelFeuil1 = "Feuil1";
        public const string cszDefaultNameFeuilleExcelFeuill1 = "Feuill1";
        /// <summary>
        /// Image indexes in an image list. They have gaps (no 4, 5 or 6 here), so an image list
        /// must contain items at each index that is used.
        /// </summary>
        public const int ciNoImageEntite = 1;
        public const int ciNoImageCollaboVerrou = 2;
        public const int ciNoImageQualif = 3;
        public const int ciNoImageCollabo = 7;
        public const int ciNoImageDP = 8;
        public const int ciNoImageCamGeneOption = 9;
        public const int ciNoImageCamNavBarSTDNavig = 10;
        /// <summary>
        /// Image indexes for production management; DP here is 8, the same value as ciNoImageDP
        /// above.
        /// </summary>
        public const int ciNoGestProdImageBU = 1;
        public const int ciNoGestProdImageLI = 2;
        public const int ciNoGestProdImageTP = 4;
        public const int ciNoGestProdImageFD = 6;
        public const int ciNoGestProdImageDP = 8;
        public const int ciNoGestProdImageECRITURENAM = 11;
        public const int ciNoGestProdImageFACTURENAM = 12;
        public const int ciNoGestProdImageCOEFFQUALITATNAM = 13;
        /// <summary>
        /// Document file grid headers.
        /// </summary>
        public const string cszColumnNameDocFilExtensionUn = "1ère extension";
        public const string cszColumnNameDocFilExtensionDeux = "2ème extension";
        public const string cszColumnNameDocFilChkDevisProjet = "Edition document";
        public const string cszColumnNameDocFilChkNoEnregInFileName = "No Enreg";
        public const string cszColumnNameDocFilNoOrdreDevisProjet = "No ordre";
        /// <summary>
        /// Absence reason slots: the plain and label forms both use 1 to 3, while the code forms
        /// use 4 to 6, three higher.
        /// </summary>
        public const int ciPriberelMotifAbsencePrem = 1;
        public const int ciPriberelMotifAbsenceDeux = 2;
        public const int ciPriberelMotifAbsenceTrois = 3;
        public const int ciPriberelMotifAbsencePremLibelle = 1;
        public const int ciPriberelMotifAbsenceDeuxLibelle = 2;
        public const int ciPriberelMotifAbsenceTroisLibelle = 3;
        public const int ciPriberelMotifAbsencePremCode = 4;
        public const int ciPriberelMotifAbsenceDeuxCode = 5;
        public const int ciPriberelMotifAbsenceTroisCode = 6;
        /// <summary>
        /// Product combo modes: code with label 1, label only 2.
        /// </summary>
        public const int ciDbComboProduitCodeLibelle = 1;
        public const int ciDbComboProduitLibelle = 2;
        /// <summary>
        /// Suffix with a leading space so a number can follow: "Règle" +
        /// cszNumeroForReglePlanFacturation + "3" gives "Règle n°3".
        /// </summary>
        public const string cszNumeroForReglePlanFacturation = " n°";
        /// <summary>
        /// Prefix ending with an underscore for names in invoice XML exports.
        /// </summary>
        public const string cszPrefixeEltsForExportXmlFactures = "Elts_";
        /// <summary>
        /// Treatment codes for budget grids, upper case with underscores; the suffix ONE_MISS or
        /// ONE_MODELE separates the mission and model forms of the same treatment.
        /// </summary>
        public const string cszTypeTraitGrdPriberelCalculerEltsTba01 = "CALCULER_ELTS_TBA01";
        public const string cszTypeTraitGrdPriberelEnregABCPdf8 = "ENREG_ABCPDF_8";
        public const string cszTypeTraitGrdPriberelRepartPriberelOneMission = "REPART_PRIBEREL_ONE_MISS";
        public const string cszTypeTraitGrdPriberelRepartPriberelOneModele = "REPART_PRIBEREL_ONE_MODELE";
        public const string cszTypeTraitGrdPriberelRecondPriberelOneMission = "RECOND_PRIBEREL_ONE_MISS";
        public const string cszTypeTraitGrdPriberelRecondPriberelOneDossierAllDossiers = "RECOND_PRIBEREL_DOSSALLDOSS";
        public const string cszTypeTraitGrdPriberelCreerPriberelRafaleFromModele = "CREER_PRIBEREL_RAFALE_FROM_MODELE";
        public const string cszTypeTraitGrdPriberelReportHeuresPriberelGlobMiss = "REPORT_HEURES_PRIBEREL_GLOB_MISS";
        public const string cszTypeTraitGrdPriberelImprLstMissPriberelOneDoss = "IMPR_LSTMISS_PRIBEREL_ONE_DOSS";
        public const string cszTypeTraitGrdPriberelEnregMissionCommeModele = "ENREG_MISS_COMME_MODELE";
        public const string cszTypeTraitGrdPriberelAppliquerModeleOnMission = "APPLIQUER_MODELE_ON_MISS";
        public const string cszTypeTraitGrdPriberelOpenModelePriberelMission = "OPEN_MODELE_PRIBEREL_MISS";
        public const string cszTypeTraitGrdPriberelOpenEtatsPriberelMission = "OPEN_ETATS_PRIBEREL_MISS";
        public const string cszTypeTraitGrdPriberelOpenEtatsFacturation = "OPEN_ETATS_FACTURATION";
        public const string cszTypeTraitGrdPriberelOpenPriberelParDossier = "OPEN_PRIBEREL_PAR_DOSSIER";
        public const string cszTypeTraitGrdPriberelOpenPriberelPlannMultiCollab = "OPEN_PRIBEREL_PLANN_MULTICOLLAB";
        public const string cszTypeTraitGrdPriberelOpenPriberelPlannOneCollab = "OPEN_PRIBEREL_PLANN_ONECOLLAB";
        public const string cszTypeTraitGrdPriberelOpenLettMissParDossier = "OPEN_LETT_MISS_PAR_DOSSIER";
        public const string cszTypeTraitGrdPriberelOpenSaisieTempsOneCollabo = "SAISIE_TEMPS_ONECOLLAB";
        public const string cszTypeTraitGrdPriberelOpenPlanChargeCollaborateurs = "OPEN_PLAN_CHARGE_COLL";
        public const string cszTypeTraitGrdPriberelImprLstActPriberelOneMisOrOneDoss = "IMPR_LSTACT_ONEMISS_PRIBEREL_ONEDOSS";
        public const string cszTypeTraitGrdPriberelMajCongesMissPriberel = "MAJ_CONGES_MIS_PRIBEREL";
        public const string cszTypeTraitGrdPriberelOpenAccessTgiMdb = "CHGT_VERSION_TGIMDB";
        public const string cszTypeTraitGrdPriberelTestVersionAccessTgiMdb = "TEST_VERSION_TGIMDB";
        public const string cszTypeTraitGrdPriberelOpenCalendrierPlanningsPriberel = "OUVRIR_CALENDRIERS_PLANNINGS_PRIBEREL";
        /// <summary>
        /// Three codes that differ only in the last two digits.
        /// </summary>
        public const string cszTypeTraitGrd03ModifActAnnuellePriberel01 = "MODIF_ACT_ANNUELLE_PRIBEREL01";
        public const string cszTypeTraitGrd03ModifActAnnuellePriberel02 = "MODIF_ACT_ANNUELLE_PRIBEREL02";
        public const string cszTypeTraitGrd03ModifActAnnuellePriberel03 = "MODIF_ACT_ANNUELLE_PRIBEREL03";
        /// <summary>
        /// Further grid treatment codes for budgets and plannings.
        /// </summary>
        public const string cszTypeTraitGrd04TacheCollSaisieTemps = "TACHE_COLL_SAISIE_TEMPS";
        public const string cszTypeTraitGrdAlertesPriberelPlannings = "ALERTES_PRIBEREL_PLANNINGS";
        public const string cszTypeTraitGrdAbsencesPriberelPlannings = "ABSENCES_PRIBEREL_PLANNINGS";
        public const string cszTypeTraitGrdCalendriersPlanningsPriberel = "CALENDRIERS_PLANNINGS_PRIBEREL";
        public const string cszTypeTraitGrdCalendriersTypePriberel = "CALENDRIERS_TYPE_PRIBEREL";
        public const string cszTypeTraitGrdSemainesTypePriberel = "SEMAINES_TYPE_PRIBEREL";
        public const string cszTypeTraitGrdPeriodictePriberel = "PERIODICITE_PRIBEREL";
        public const string cszTypeTraitGrdGestionMissionCode = "GESTION_MISSION_CODE";
        public const string cszTypeTraitGrdGestionMissionMillesime = "GESTION_MISSION_MILLESIME";
        /// <summary>
        /// Access report launch codes; "ALL" is the one without an underscore.
        /// </summary>
        public const string cszTypeLancementEtatsAccessAll = "ALL";
        public const string cszTypeLancementEtatsAccessEspaceExpertUnCol = "ESPACE_EXPERT_UN_COL";
        public const string cszTypeLancementEtatsAccessGestionContacts = "GESTION_CONTACTS";
        public const string cszTypeLancementEtatsAccessObligationsLegales = "OBLIGATIONS_LEGALES";
        public const string cszTypeLancementEtatsAccessListeLettreMission = "LISTES_LETTRE_MISSION";
        /// <summary>
        /// Grid menu captions. The two ending in an apostrophe open a quotation that the caller
        /// closes: "Tout cocher '" + "Forfait" + "'" gives "Tout cocher 'Forfait'".
        /// </summary>
        public const string cszGridGenerLibelleToutCocher = "Tout cocher";
        public const string cszGridGenerLibelleToutDecocher = "Tout décocher";
        public const string cszGridGenerLibelleCocherLignesSelectionnees = "Cocher les lignes sélectionnées";
        public const string cszGridGenerLibelleDecocherLignesSelectionnees = "Décocher les lignes sélectionnées";
        public const string cszGridGenerLibelleCocherToutesLesLignes = "Cocher toutes les lignes";
        public const string cszGridGenerLibelleDecocherToutesLesLignes = "Décocher toutes les lignes";
        public const string cszGridGenerLibelleToutCocherWithApostrophe = "Tout cocher '";
        public const string cszGridGenerLibelleToutDecocherWithApostrophe = "Tout décocher '";
        /// <summary>
        /// Command keys for grid actions. Some start in lower case (cocher, toutCocher) and others
        /// in upper case (CocherAttributs...), so an ordinal StartsWith("cocher") does not match
        /// "CocherAttributs..." since 'c' and 'C' differ.
        /// </summary>
        public const string cszGridGenerChkCocher = "cocher";
        public const string cszGridGenerChkDecocher = "decocher";
        public const string cszGridGenerAffecterRspMission = "AffecterRspMission";
        public const string cszGridGenerAffecterCalendrierPriberel = "AffecterCalendrierPriberel";
        public const string cszGridGenerAffecterTypeBudgMiss = "AffecterTypeBudgMiss";
        public const string cszGridGenerAffecterInfoBancairesMiss = "AffecterInfoBancairesMiss";
        public const string cszGridGenerAffecterModeleMission = "AffecterModeleMission";
        public const string cszGridGenerCocherAttributsFacturationModele = "CocherAttributsFacturationModele";
        public const string cszGridGenerDecocherAttributsFacturationModele = "DecocherAttributsFacturationModele";
        public const string cszGridGenerCocherAttributsRefFactActPrevModele = "CocherAttributsRefFactActPrevModele";
        public const string cszGridGenerDecocherAttributsRefFactActPrevModele = "DecocherAttributsRefFactActPrevModele";
        public const string cszGridGenerCocherChkRecondPriberelSelonAnnee = "CocherChkRecondPriberelSelonAnnee";
        public const string cszGridGenerDeCocherChkRecondPriberelSelonAnnee = "DeCocherChkRecondPriberelSelonAnnee";
        public const string cszGridGenerCocherChkModifDatesBudget = "CocherChkModifDatesBudget";
        public const string cszGridGenerDeCocherChkModifDatesBudget = "DeCocherChkModifDatesBudget";
        public const string cszGridGenerCocherChkAvecAttributsModeleBudget = "CocherChkAvecAttributsModeleBudget";
        public const string cszGridGenerDecocherChkAvecAttributsModeleBudget = "DecocherChkAvecAttributsModeleBudget";
        public const string cszGridGenerCocherChkImportModeleBudget = "CocherChkImportModeleBudget";
        public const string cszGridGenerDecocherChkImportModeleBudget = "DecocherChkImportModeleBudget";
        public const string cszGridGenerDecocherFixerTauxAugmentation = "FixerTauxAugmentation";
        public const string cszGridGenerChkToutCocher = "toutCocher";
        public const string cszGridGenerChkToutDecocher = "toutDecocher";
        public const string cszGridGenerChkSelectProduitsFamille = "SelectProduitsFamille";
        public const string cszGridGenerChkDeselectProduitsFamille = "DeselectProduitsFamille";
        public const string cszGridGenerCocherRefFactActPrevLettreMission = "CocherRefFactActPrevLettreMission";
        public const string cszGridGenerCocherRefFactActPrevBudget = "CocherRefFactActPrevBudget";
        public const string cszGridGenerCocherRefFactActPrevMission = "CocherRefFactActPrevMission";
        public const string cszGridGenerCocherRefFactActPrevDevisLM = "CocherRefFactActPrevDevisLM";
        public const string cszGridGenerDecocherRefFactActPrevLettreMission = "DecocherRefFactActPrevLettreMission";
        public const string cszGridGenerDecocherRefFactActPrevBudget = "DecocherRefFactActPrevBudget";
        public const string cszGridGenerDecocherRefFactActPrevMission = "DecocherRefFactActPrevMission";
        public const string cszGridGenerDecocherRefFactActPrevDevisLM = "DecocherRefFactActPrevDevisLM";
        public const string cszGridGenerRensRefFactActPrevDateActivation = "RensRefFactActPrevDateActivation";
        public const string cszGridGenerRensRefFactActPrevRspMission = "RensRefFactActPrevRspMission";
        /// <summary>
        /// Keys for engagement-letter and eligible-service checks, all starting in lower case.
        /// </summary>
        public const string cszGridGenerChkCocherLettreDeMission = "cocherLettreDeMission";
        public const string cszGridGenerChkDecocherLettreDeMission = "decocherLettreDeMission";
        public const string cszGridGenerChkCocherToutesPrestationsEligibles = "cocherToutesPrestationsEligibles";
        public const string cszGridGenerChkDecocherToutesPrestationsEligibles = "decocherToutesPrestationsEligibles";
        public const string cszGridGenerChkToutCocherLettreDeMission = "toutCocherLettreDeMission";
        public const string cszGridGenerChkToutDecocherLettreDeMission = "toutDecocherLettreDeMission";
        public const string cszGridGenerChkToutCocherToutesPrestationsEligibles = "toutCocherToutesPrestationsEligibles";
        public const string cszGridGenerChkToutDecocherToutesPrestationsEligibles = "toutDecocherToutesPrestationsEligibles";
        /// <summary>
        /// Report type keys, used as text names to pick a report.
        /// </summary>
        public const string cszTypeEtatRptTmiListeMissions01 = "ListeMissions01";
        public const string cszTypeEtatRptTmiListeMissions02 = "ListeMissions02";
        public const string cszTypeEtatRptTmiRecondMissSansPlan = "RecondMissSansPlan";
        public const string cszTypeEtatRptTmiRecondMissAvecPlan = "RecondMissAvecPlan";
        public const string cszTypeEtatRptTmiBudgetsTempsMissionsDossier = "PriberelLstMissOneDoss";
        public const string cszTypeEtatRptTbyBudgetsTempsLstActMissionsDossier = "PriberelLstActMissOneDoss";
        public const string cszTypeEtatRptEnvoiFacturesParMail = "EnvoiFacturesParMail";
        public const string cszTypeEtatRptListeFileClassPatch = "ListeFileClassPatch";
        public const string cszTypeEtatRptListeRelevesRelances01 = "ListeRelevesRelances01";
        public const string cszTypeEtatRptTempRelevesRelances01 = "RptTempRelevesRelances01";
        public const string cszTypeEtatRptTempRelevesRelances02 = "RptTempRelevesRelances02";
        public const string cszTypeEtatRptTempRelevesRelances03 = "RptTempRelevesRelances03";
        public const string cszTypeEtatRptTempRelevesRelances04 = "RptTempRelevesRelances04";
        public const string cszTypeEtatRptTempRelevesRelances05 = "RptTempRelevesRelances05";
        public const string cszTypeEtatRptPriberelPlannActivitesReporteesOnCollab = "PriberelPlannActivitesReporteesOnCollab";
        public const string cszTypeEtatRptPriberelPlannCollabWithPlanningGlobal = "PriberelPlannCollabWithPlanningGlobal";
        public const string cszTypeEtatRptPriberelPlannCollabWithPlanningDetaille = "PriberelPlannCollabWithPlanningDetaille";
        public const string cszTypeEtatRptPriberelPlannCollabAbsences = "PriberelPlannCollabAbsences";
        public const string cszTypeEtatRptEEDetailHeuresCollabActDoss = "RptEEDetailHeuresCollabActDoss";
        /// <summary>
        /// Report keys for budget and planning reports; their two-part numbers (such as 04_00 or
        /// 25_08) are part of the text and have to match exactly.
        /// </summary>
        public const string cszTypeEtatRptRptTempBudgAct01_07 = "RptTempBudgAct01_07";
        public const string cszTypeEtatRptRptTempBudgAct01_07Valor01 = "RptTempBudgAct01_07Valor01";
        public const string cszTypeEtatRptRptTempBudgAct04_00 = "RptTempBudgAct04_00";
        public const string cszTypeEtatRptRptTempBudgAct04_00CollAbs01 = "RptTempBudgAct04_00CollAbs01";
        public const string cszTypeEtatRptRptTempBudgAct04_00EquiAbs01 = "RptTempBudgAct04_00EquiAbs01";
        public const string cszTypeEtatRptRptTempBudgAct01_00 = "RptTempBudgAct01_00";
        public const string cszTypeEtatRptRptTempBudgAct04_01 = "RptTempBudgAct04_01";
        public const string cszTypeEtatRptRptTempBudgAct04_02 = "RptTempBudgAct04_02";
        public const string cszTypeEtatRptRptTempBudgAct04_03 = "RptTempBudgAct04_03";
        public const string cszTypeEtatRptRptTempBudgAct04_04 = "RptTempBudgAct04_04";
        public const string cszTypeEtatRptRptTempBudgAct04_05 = "RptTempBudgAct04_05";
        public const string cszTypeEtatRptRptTempBudgAct04_06 = "RptTempBudgAct04_06";
        public const string cszTypeEtatRptRptTempBudgAct05_01 = "RptTempBudgAct05_01";
        public const string cszTypeEtatRptRptTempBudgAct05_02 = "RptTempBudgAct05_02";
        public const string cszTypeEtatRptRptTempBudgAct06_01 = "RptTempBudgAct06_01";
        public const string cszTypeEtatRptRptTempBudgAct06_01Valor01 = "RptTempBudgAct06_01Valor01";
        public const string cszTypeEtatRptRptTempBudgAct06_02 = "RptTempBudgAct06_02";
        public const string cszTypeEtatRptRptTempBudgAct07_01 = "RptTempBudgAct07_01";
        public const string cszTypeEtatRptRptTempBudgAct25_00 = "RptTempBudgAct25_00";
        public const string cszTypeEtatRptRptTempBudgAct25_01 = "RptTempBudgAct25_01";
        public const string cszTypeEtatRptRptTempBudgAct25_02 = "RptTempBudgAct25_02";
        public const string cszTypeEtatRptRptTempBudgAct25_03 = "RptTempBudgAct25_03";
        public const string cszTypeEtatRptRptTempBudgAct25_04 = "RptTempBudgAct25_04";
        public const string cszTypeEtatRptRptTempBudgAct25_05 = "RptTempBudgAct25_05";
        public const string cszTypeEtatRptRptTempBudgAct25_06 = "RptTempBudgAct25_06";
        public const string cszTypeEtatRptRptTempBudgAct25_07 = "RptTempBudgAct25_07";
        public const string cszTypeEtatRptRptTempBudgAct25_08 = "RptTempBudgAct25_08";
        public const string cszTypeEtatRptRptTempBudgAct26_00 = "RptTempBudgAct26_00";
        public const string cszTypeEtatRptRptTempBudgAct26_01 = "RptTempBudgAct26_01";
        public const string cszTypeEtatRptRptTempBudgAct28_00 = "RptTempBudgAct28_00";
        public const string cszTypeEtatRptRptTempPlannColl01_02 = "RptTempPlannColl01_02";
        public const string cszTypeEtatRptRptTempPlannColl01_03 = "RptTempPlannColl01_03";
        public const string cszTypeEtatRptRptTempPlannColl01_04 = "RptTempPlannColl01_04";
        public const string cszTypeEtatRptRptTempPlannColl01_05 = "RptTempPlannColl01_05";
        public const string cszTypeEtatRptListeSignetsNam = "ListeSignetsNam";
        public const string cszTypeEtatRptPrestationsIneligibles = "PrestationsIneligibles";
        public const string cszTypeEtatRptboViewFacturesImpr02_01 = "RptBoViewFacturesImpr02_01";
        public const string cszTypeEtatRptViewReglesForTgi02_01 = "RptViewReglesForTgi02_01";
        public const string cszTypeEtatRptTempRptProdUser_01 = "RptTempRptProdUser_01";
        public const string cszTypeEtatRptTempRptProdUser_02 = "RptTempRptProdUser_02";
        public const string cszTypeEtatRptTempRptProdUser_03 = "RptTempRptProdUser_03";
        public const string cszTypeEtatPrlvtSepa01 = "RptViewTempImportMP100_0301";
        public const string cszTypeEtatRptViewExportForImprMandatSepa02_01 = "RptViewExportForImprMandatSepa02_01";
        public const string cszTypeEtatRptListeActivitesSimple01 = "RptListeActivitesSimple01";
        public const string cszTypeEtatRptListeActivitesComplet01 = "RptListeActivitesComplet01";
        public const string cszTypeEtatRptViewReleveRelanceMailForRdlc01_01 = "RptViewReleveRelanceMailForRdlc01_01";
        /// <summary>
        /// RDLC file names with the ".rdlc" extension; joined to cszPathBillingDAORptRdlc they give
        /// full embedded resource names.
        /// </summary>
        public const string cszNameEtatRptTempFraisMission02RDLC = "RptTempFraisMission02.rdlc";
        public const string cszNameEtatRptTempLettreMission01RDLC = "RptTempLettreMission01.rdlc";
        public const string cszNameEtatRptTempLettreMission02RDLC = "RptTempLettreMission02.rdlc";
        public const string cszNameEtatRptTempBalanceAgee_01RDLC = "RptTempBalanceAgee_01.rdlc";
        public const string cszNameEtatRptTempGrandLivre_01RDLC = "RptTempGrandLivre_01.rdlc";
        public const string cszNameEtatRptTempFactuCompta_01RDLC = "RptTempFactuCompta_01.rdlc";
        public const string cszNameEtatRptTempPrixColl_01RDLC = "RptTempPrixColl_01.rdlc";
        public const string cszNameEtatRptTempEnCours_01RDLC = "RptTempEnCours_01.rdlc";
        public const string cszNameEtatRptViewTempFacture01_01RDLC = "RptViewTempFacture01_01.rdlc";
        public const string cszNameEtatRptViewTempFacture01_02RDLC = "RptViewTempFacture01_02.rdlc";
        public const string cszNameEtatRptViewTempDossiersRdlc01_01RDLC = "RptViewTempDossiersRdlc01_01.rdlc";
        public const string cszNameEtatRptViewTempDossiersRdlc01_02RDLC = "RptViewTempDossiersRdlc01_02.rdlc";
        public const string cszNameEtatRptViewTempDossiersRdlc01_05RDLC = "RptViewTempDossiersRdlc01_05.rdlc";
        public const string cszNameEtatRptViewTempBudgAct04_00RDLC = "RptTempBudgAct04_00.rdlc";
        /// <summary>
        /// Report titles.
        /// </summary>
        public const string cszTitleEtatRptTempBalanceAgee = "Balance âgée client";
        public const string cszTitleEtatRptTempGrandLivre = "Comptes clients";
        public const string cszTitleEtatRptTempFactuCompta = "Comparaison facturation - comptabilité";
        /// <summary>
        /// Reminder line options 1 to 3.
        /// </summary>
        public const int ciOptLigNePasRelancerNonPriseEnCompte = 1;
        public const int ciOptLigNePasRelancerAlimMontantNePasRelancer = 2;
        public const int ciOptLigNePasRelancerPriseEnCompte = 3;
        /// <summary>
        /// Production status options. The second group starts at 6 and runs on from the first (1 to
        /// 5), so values from the two groups never collide.
        /// </summary>
        public const int ciOptStatProd01NePasFacturerLigne = 1;
        public const int ciOptStatProd01LigneAFacturerUlterieurement = 2;
        public const int ciOptStatProd01LigneDejaFacturee = 3;
        public const int ciOptStatProd01LigneAFacturer = 4;
        public const int ciOptStatProd01SansChangement = 5;
        public const int ciOptStatProd02LigneNonRevalorisable = 6;
        public const int ciOptStatProd02LigneValorisable = 7;
        public const int ciOptStatProd02SansChangement = 8;
        /// <summary>
        /// Budget and planning change kinds 1 to 4.
        /// </summary>
        public const int ciBuaBagPamBudgetsActivites = 1;
        public const int ciBuaBagPamPlanningActiviteModifCloture = 2;
        public const int ciBuaBagPamPlanningActiviteModifOrigine = 3;
        public const int ciBuaBagPamPlanningActiviteModifReport = 4;
        /// <summary>
        /// Dossier cleanup options 1 to 7, then collaborator options 1 to 8 and product options 1
        /// to 3, which also start with ciOpt02 and reuse 1 to 3, so the field name is what tells
        /// the product options from the collaborator ones.
        /// </summary>
        public const int ciOpt01EditerDossSansMissInexistInCoala = 1;
        public const int ciOpt01SupprDossSansMissInexistInCoala = 2;
        public const int ciOpt01EditerDossInexistInCoala = 3;
        public const int ciOpt01SupprDossInexistInCoala = 4;
        public const int ciOpt01SupprOneDossier01 = 5;
        public const int ciOpt01SupprimerDossierFileExcel = 6;
        public const int ciOpt01SupprDossierJournalTraitement = 7;
        public const int ciOpt02EditerCollSansLigneTPInexistInCoala = 1;
        public const int ciOpt02SupprimerCollSansLigneTPInexistInCoala = 2;
        public const int ciOpt02EditerCollInexistInCoala = 3;
        public const int ciOpt02SupprimerCollInexistInCoala = 4;
        public const int ciOpt02SupprimerOneColl = 5;
        public const int ciOpt02SupprimerCollFileExcelWithoutData = 6;
        public const int ciOpt02SupprimerCollFileExcelWithDatas = 7;
        public const int ciOpt02SupprCollaboJournalTraitement = 8;
        public const int ciOpt02SupprimerOneProduct = 1;
        public const int ciOpt02SupprimerProductFileExcel = 2;
        public const int ciOpt02SupprProductJournalTraitement = 3;
        /// <summary>
        /// Version targets: client 1, park 2, dev 3, plus one 4. The patch treatments further down
        /// use another order (dev 1, plus one 2, client 3, park 4), so a value from one list cannot
        /// be passed where the other is expected.
        /// </summary>
        public const int ciOptCoaVersionClient = 1;
        public const int ciOptCoaVersionParc = 2;
        public const int ciOptCoaVersionDev = 3;
        public const int ciOptCoaVersionPlusUn = 4;
        /// <summary>
        /// Day-number option at the start or end of a calendar quarter.
        /// </summary>
        public const int ciOptPriberelQuantDebutTrimestreCivil = 1;
        public const int ciOptPriberelQuantFinTrimestreCivil = 2;
        /// <summary>
        /// Grid treatment codes in upper case. Several come in opposite pairs (VERROUILLER and
        /// DEVERROUILLER, CLOTURER and DECLOTURER); "VERROUILLER_MISSIONS01" is a suffix of
        /// "DEVERROUILLER_MISSIONS01", so an EndsWith or Contains test on it also matches the
        /// opposite code.
        /// </summary>
        public const string cszTypeTraitGrdANNEXER_PRODUITS_DEVISPM = "ANNEXER_PRODUITS_DEVISPM";
        public const string cszTypeTraitGrdANNEXER_PRODUITS_LM = "ANNEXER_PRODUITS_LM";
        public const string cszTypeTraitGrdVERR_ARCH_ACTIVITES = "VERR_ARCH_ACTIVITES";
        public const string cszTypeTraitGrdVERR_ARCH_FD = "VERR_ARCH_FD";
        public const string cszTypeTraitGrdCOMPT_CPT_AUX_FD = "COMPT_CPT_AUX_FD";
        public const string cszTypeTraitGrdDEVERROUILLER_MISSIONS01 = "DEVERROUILLER_MISSIONS01";
        public const string cszTypeTraitGrdVERROUILLER_MISSIONS01 = "VERROUILLER_MISSIONS01";
        public const string cszTypeTraitGrdDECLOTURER_MISSIONS01 = "DECLOTURER_MISSIONS01";
        public const string cszTypeTraitGrdCLOTURER_MISSIONS01 = "CLOTURER_MISSIONS01";
        public const string cszTypeTraitGrdSUPPR_FACTURES_PROJET = "SUPPR_FACTURES_PROJET";
        public const string cszTypeTraitGrdENVOI_FACTURES_MAIL = "ENVOI_FACTURES_MAIL";
        public const string cszTypeTraitGrdCREER_MISSIONS01 = "CREER_MISSIONS01";
        /// <summary>
        /// Import codes in WITH and WITHOUT pairs; "IMP_PLAN_FACT_MISS_WITH" is a prefix of
        /// "..._WITHOUT_REGLES", so only a full comparison separates them.
        /// </summary>
        public const string cszTypeTraitGrdIMP_PLAN_FACT_MISS_WITH_REGLES = "IMP_PLAN_FACT_MISS_WITH_REGLES";
        public const string cszTypeTraitGrdIMP_PLAN_FACT_MISS_WITHOUT_REGLES = "IMP_PLAN_FACT_MISS_WITHOUT_REGLES";
        public const string cszTypeTraitGrdIMP_FACTACTPREV_WITH_ACTIVITES = "IMP_FACTACTPREV_WITH_ACTIVITES";
        public const string cszTypeTraitGrdIMP_FACTACTPREV_WITHOUT_ACTIVITES = "IMP_FACTACTPREV_WITHOUT_ACTIVITES";
        public const string cszTypeTraitGrdMAJ_REFACTACTPREV = "MAJ_REFACTACTPREV";
        public const string cszTypeTraitGrdRECOND_MISS_AVEC_PLAN01 = "RECOND_MISS_AVEC_PLAN01";
        public const string cszTypeTraitGrdRECOND_MISS_SANS_PLAN01 = "RECOND_MISS_SANS_PLAN01";
        public const string cszTypeTraitGrdSUPPR_PRODUITS = "SUPPR_PRODUITS";
        public const string cszTypeTraitGrdSUPPR_FAMILLES = "SUPPR_FAMILLES";
        public const string cszTypeTraitGrdRENAME_PRODUITS = "RENAME_PRODUITS";
        public const string cszTypeTraitGrdMODIF_DATES_BUDG_MISS01 = "MODIF_DATES_BUDG_MISS01";
        public const string cszTypeTraitGrdIMPORT_MODEL_BUDG_MISS01 = "IMPORT_MODEL_BUDG_MISS01";
        public const string cszTypeTraitGrdDEVERROUILLER_BUDGETS01 = "DEVERROUILLER_BUDGETS01";
        public const string cszTypeTraitGrdVERROUILLER_BUDGETS01 = "VERROUILLER_BUDGETS01";
        public const string cszTypeTraitGrdDECLOTURER_BUDGETS01 = "DECLOTURER_BUDGETS01";
        public const string cszTypeTraitGrdCLOTURER_BUDGETS01 = "CLOTURER_BUDGETS01";
        /// <summary>
        /// Calendar treatment codes for collaborators and calendars.
        /// </summary>
        public const string cszTypeTraitGrdAFFECTER_CALEND_COLL01 = "AFFECTER_CALEND_COLL01";
        public const string cszTypeTraitGrdRECONDUIRE_CALEND_COLL01 = "RECONDUIRE_CALEND_COLL01";
        public const string cszTypeTraitGrdSUPPRIMER_CALEND_COLL01 = "SUPPRIMER_CALEND_COLL01";
        public const string cszTypeTraitGrdRECONDUIRE_CALEND_CLD01 = "RECONDUIRE_CALEND_CLD01";
        public const string cszTypeTraitGrdSUPPRIMER_CALEND_CLD01 = "SUPPRIMER_CALEND_CLD01";
        /// <summary>
        /// Create or renew mission choices 1 to 5.
        /// </summary>
        public const int ciTraitCreerRecondMissCreerMillesimeSuivant = 1;
        public const int ciTraitCreerRecondMissCreerMillesimePrecedent = 2;
        public const int ciTraitCreerRecondMissReconduireBudget = 3;
        public const int ciTraitCreerRecondMissRepriseActLettMissPcdte = 4;
        public const int ciTraitCreerRecondMissReporterSolde = 5;
        /// <summary>
        /// Control key and messages about treatments that cannot open.
        /// </summary>
        public const string cszControlNonEnregistreInDicoVal = "ControlNonEnregistreInDicoVal";
        public const string cszImpossibleOuvrirFenetreCreerPriberelRafale = "Impossible d'ouvrir la fenêtre de création des budgets";
        public const string cszImpossibleOuvrirFenetreRepartition = "Impossible d'ouvrir la fenêtre de répartition";
        public const string cszRelancerTraitement = "Relancer le traitement";
        public const string cszFamilleNonClasse = "Non classé";
        public const string cszChoixDossierTousLesDossiers = "Tous les dossiers...";
        public const string cszChoixDossierToutesLesFamilles = "Toutes les familles...";
        /// <summary>
        /// Valuation kinds 1 to 3.
        /// </summary>
        public const int ciVpfTypeValorisationDegr = 1;
        public const int ciVpfTypeValorisationVolu = 2;
        public const int ciVpfTypeValorisationSimp = 3;
        /// <summary>
        /// Control kinds for billing fields 1 to 6, then WinForms control kinds starting at 100, so
        /// the two ranges never overlap.
        /// </summary>
        public const int ciDcvFacturation2StringTextBox = 1;
        public const int ciDcvFacturation2RealCurrencyTextBox = 2;
        public const int ciDcvFacturation2IntegerTextBox = 3;
        public const int ciDcvFacturation2RealTextBox = 4;
        public const int ciDcvFacturation2BooleanCheckBox = 5;
        public const int ciDcvFacturation2DateCoalaTextBox = 6;
        public const int ciSystemWindowsFormsComboBox = 100;
        public const int ciSystemWindowsFormsRadioButton = 101;
        public const int ciSystemWindowsFormsTextBox = 102;
        public const int ciSystemWindowsFormsCheckBox = 103;
        public const int ciSystemWindowsFormsMaskedTextBoxGeneral = 104;
        public const int ciSystemWindowsFormsMaskedTextBoxDateJJMMAAAA = 105;
        public const int ciSystemWindowsFormsComboBoxWithoutDataset = 106;
        public const int ciSystemWindowsFormsMenuCheckOnClick = 107;
        /// <summary>
        /// Choice numbers for dialogs; each dialog starts again at 1, so the numbers only have
        /// meaning together with the field name.
        /// </summary>
        public const int ciChoixSiMissionExiste_1 = 1;
        public const int ciChoixSiMissionExiste_2 = 2;
        public const int ciChoixSiMissionExiste_3 = 3;
        public const int ciChoixSiMissionExiste_4 = 4;
        public const int ciChoixSiMissionExiste_5 = 5;
        public const int ciChoixSiMissionExiste_6 = 6;
        public const int ciChoixSiMissionExistePasFrm_1 = 1;
        public const int ciChoixSiMissionExistePasFrm_2 = 2;
        public const int ciChoixSiChgtEntiteSiFacturesFrm_1 = 1;
        public const int ciChoixSiChgtEntiteSiFacturesFrm_2 = 2;
        public const int ciChoixSiChgtEntiteSiFacturesFrm_3 = 3;
        public const int ciChoixSiChgtEntiteSiFacturesFrm_4 = 4;
        public const int ciChoixTransfertHistoriqueFrm_1 = 1;
        public const int ciChoixTransfertHistoriqueFrm_2 = 2;
        public const int ciChoixTransfertHistoriqueFrm_3 = 3;
        public const int ciChoixTransfertBudgPlannFrm_1 = 1;
        public const int ciChoixTransfertBudgPlannFrm_2 = 2;
        public const int ciChoixTransfertFileDosGrpMissFrm_1 = 1;
        public const int ciChoixTransfertFileDosGrpMissFrm_2 = 2;
        public const int ciChoixTransfertFileDosGrpMissFrm_3 = 3;
        public const int ciChoixTransfertFileDosGrpMissFrm_4 = 4;
        public const int ciChoixTransfertFileDosGrpMissFrm_5 = 5;
        /// <summary>
        /// Patch and copy treatments 1 to 18, all distinct.
        /// </summary>
        public const int ciTraitClaFairePatchVersionDev = 1;
        public const int ciTraitClaFairePatchVersionPlusUn = 2;
        public const int ciTraitClaFairePatchVersionClient = 3;
        public const int ciTraitClaFairePatchVersionParc = 4;
        public const int ciTraitClaCopierClientToDev = 5;
        public const int ciTraitClaCopierPlusUnToDev = 6;
        public const int ciTraitClaCopierParcToDev = 7;
        public const int ciTraitClaCopierDevToClient = 8;
        public const int ciTraitClaCopierDevToPlusUn = 9;
        public const int ciTraitClaCopierDevToParc = 10;
        public const int ciTraitClaCopierClientToParc = 11;
        public const int ciTraitClaCopierParcToClient = 12;
        public const int ciTraitClaSauverVersionClient = 13;
        public const int ciTraitClaSauverVersionPlusUn = 14;
        public const int ciTraitClaSauverVersionParc = 15;
        public const int ciTraitClaCopierPathFileToPlusUn = 16;
        public const int ciTraitClaCopierPathFileToParc = 17;
        public const int ciTraitClaCopierPathFileToClient = 18;
        /// <summary>
        /// Combo item limits and a year span of 15 before and 15 after the given year; counting
        /// that year too, the span covers 31 years.
        /// </summary>
        public const int clMaxDropDownItemsForDbComboMois = 15;
        public const int clNbreYearsBeforeArgForDbComboMois15 = 15;
        public const int clNbreYearsAfterArgForDbComboMois15 = 15;
        public const int clMaxDropDownItemsForDbComboMic = 15;
        public const int clMaxDropDownItemsForDbComboDos = 15;
        /// <summary>
        /// Table numbers for report data sets; all values in this list are distinct, with a gap
        /// between 12 and 21.
        /// </summary>
        public const int ciNoTableBuaTpsPlanifieDossierMissionsDetaillees = 7;
        public const int ciNoTableTachesCollaborateursTachesPlanifiées = 8;
        public const int ciNoTableReglesHonoraires = 9;
        public const int ciNoTableReglesJuridiqueInterne = 10;
        public const int ciNoTableBuaTpsPlanifieCollaboMission = 11;
        public const int ciNoTableProTpsRealiseCollaboMission = 12;
        public const int ciNoTableJalveNiaMontantsFactures = 21;
        public const int ciNoTableJalveNiaLignesTP_Production = 22;
        public const int ciNoTableJalveNiaLignesFM_Production = 23;
        public const int ciNoTableJalveNiaLignesFDProduction = 24;
        public const int ciNoTableJalveNiaMontantFactMoisPerNRuptEntExpRspDosCodeDos = 25;
        public const int ciNoTableJalveNiaMontantFactPerN_1RuptEntExpRspDosCodeDos = 26;
        public const int ciNoTableJalveNiaMontantsFactMoisPerNRuptEntGrpRspDos = 27;
        public const int ciNoTableJalveNiaMontantFactPerN_1RuptEntGrpRspDos = 28;
        public const int ciNoTableCAComparaison2EntitesPerNAvecN_1PerN_Entite1 = 29;
        public const int ciNoTableCAComparaison2EntitesPerNAvecN_1PerN_1_Entite1 = 30;
        public const int ciNoTableEtatDetailleProdMensuelleMontantsFactures = 31;
        public const int ciNoTableEtatDetailleProductionMensuelleLinesTPProduction = 32;
        public const int ciNoTableEtatDetailleProductionMensuelleLinesFMProduction = 33;
        public const int ciNoTableEtatDetailleProductionMensuelleLinesFDProduction = 34;
        public const int ciNoTableEtatDetailleProductionMensuelleBuaPxVteColl = 35;
        public const int ciNoTableJalveNiaLignesKMProduction = 36;
        public const int ciNoTableEtatDetailleProductionMensuelleLinesKMProduction = 37;
        public const int ciNoTableEtatDetailleProductionMensuelleBuaDopPxVteBudgDos = 38;
        public const int ciNoTableEtatDetailleProductionMensuelleBuaReglesAC_ACFO_FO = 39;
        public const int ciNoTableBuaTpsPlanifieDossierMissionsGlobales = 40;
        public const int ciNoTableSyntheseBudgetProductionCADossier = 41;
        public const int ciNoTableCAComparaison2EntitesPerNAvecN_1PerN_Entite2 = 42;
        public const int ciNoTableCAComparaison2EntitesPerNAvecN_1PerN_1_Entite2 = 43;
        /// <summary>
        /// Break types 1 and 2.
        /// </summary>
        public const int ciTypeRuptureTba01 = 1;
        public const int ciTypeRuptureTba02 = 2;
        /// <summary>
        /// Time-tracking report numbers 1 to 7, matching the SuiviDesTemps class names further up.
        /// </summary>
        public const int ciRptSvTempsColDosMisMil = 1;
        public const int ciRptSvTempsCollabo = 2;
        public const int ciRptSvTempsColPro = 3;
        public const int ciRptSvTempsDosColGrp = 4;
        public const int ciRptSvTempsPro = 5;
        public const int ciRptSvTempsDosGrpCol = 6;
        public const int ciRptSvTempsDossier = 7;
        /// <summary>
        /// Revenue by month 20 and 21, budget synthesis 31, and bulletin list reports 41 to 47.
        /// </summary>
        public const int ciRptSolnetorCAParMois01 = 20;
        public const int ciRptSolnetorCAParMois02 = 21;
        public const int ciRptSynBudgetProdCADossier = 31;
        public const int ciRptListeBULIParMois01 = 41;
        public const int ciRptListeBUParMois02 = 42;
        public const int ciRptListeLIParMois03 = 43;
        public const int ciRptListeBULIParDossier04 = 44;
        public const int ciRptListeBUParDossier05 = 45;
        public const int ciRptListeLIParDossier06 = 46;
        public const int ciRptListeBULIRecap07 = 47;
        public const int ciRptSuiviCoutFactEntGrpDosMisMil = 1;
        public const int ciRptSuiviCoutFactExpCompSignDos = 2;
        public const int ciRptSuiviCoutFactRspDosDos = 3;
        public const int ciRptSuiviCoutFactRspMisDos = 4;
        public const int ciRptSuiviCoutFactCollabDos = 5;
        public const int ciRptSuiviCoutFactRspMisCollDos = 6;
        public const int ciRptSuiviCoutFactRspDosRspMisCollDos = 7;
        public const int ciRptSuiviCoutFactExpCompSignRspDosRspMisCollDos = 8;
        /// <summary>
        /// Portfolio report numbers, with 1 for the most combined grouping and 8 to 10 for the
        /// extra reports.
        /// </summary>
        public const int ciRptEtatPortefClientExpComptSign = 4;
        public const int ciRptEtatPortefClientRspDoss = 5;
        public const int ciRptEtatPortefClientRspMiss = 6;
        public const int ciRptEtatPortefClientCollMiss = 7;
        public const int ciRptEtatPortefClientRspMissCollMiss = 3;
        public const int ciRptEtatPortefClientRspDosRspMisCollMis = 2;
        public const int ciRptEtatPortefClientExpComptSignRspDosRspMisCollMis = 1;
        public const int ciRptEtatPortefClientSynthesePriberelProdCADossier = 8;
        public const int ciRptEtatPortefClientEtatAvancementMissions = 9;
        public const int ciRptEtatPortefClientPlanFactDossMiss = 10;
        /// <summary>
        /// Fees against budgeted time report numbers; the single groupings take 4 to 8 and the
        /// combined ones 1 and 2.
        /// </summary>
        public const int ciRptEtatComparHonorTpsPriberelExpComptSign = 4;
        public const int ciRptEtatComparHonorTpsPriberelRspDossier = 5;
        public const int ciRptEtatComparHonorTpsPriberelRspMission = 6;
        public const int ciRptEtatComparHonorTpsPriberelCollab = 7;
        public const int ciRptEtatComparHonorTpsPriberelRspMissColl = 8;
        public const int ciRptEtatComparHonorTpsPriberelRspDosRspMisColl = 2;
        public const int ciRptEtatComparHonorTpsPriberelExpComptSignRspDosRspMisColl = 1;
        /// <summary>
        /// Event and action report numbers 1 to 9, in the same order as their class names further
        /// up.
        /// </summary>
        public const int ciRptEtatEvtActCumulCollActDoss = 1;
        public const int ciRptEtatEvtActCumulCollDoss = 2;
        public const int ciRptEtatEvtActCumulActColl = 3;
        public const int ciRptEtatEvtActCumulActDoss = 4;
        public const int ciRptEtatEvtActDetailCollActDoss = 5;
        public const int ciRptEtatEvtActDetailCollDoss = 6;
        public const int ciRptEtatEvtActDetailActColl = 7;
        public const int ciRptEtatEvtActDetailActDoss = 8;
        public const int ciRptEtatEvtActSommeRegrptDossAct = 9;
        /// <summary>
        /// Firm report numbers starting at 0.
        /// </summary>
        public const int ciRptEtatEtatsCabinetMILListeMissions = 0;
        public const int ciRptEtatEtatsCabinetMILListeMissionsEntGrp = 1;
        public const int ciRptEtatEtatsCabinetMISFicheMission = 2;
        public const int ciRptEtatEtatsCabinetMISFicheMission2 = 3;
        public const int ciRptEtatEtatsCabinetPRDANouveaux = 4;
        public const int ciRptEtatEtatsCabinetPRDActivitesSaisieDesTemps = 5;
        public const int ciRptEtatEtatsCabinetPRDCAPxVtebudgeteSurDossiers = 6;
        public const int ciRptEtatEtatsCabinetPRDCAParDossier = 7;
        public const int ciRptEtatEtatsCabinetPRDDeclarationActiviteCAC = 20;
        public const int ciRptEtatEtatsCabinetPRDDeclarationActiviteCAC2 = 21;
        public const int ciRptEtatEtatsCabinetPRDElementsFacturationDossier = 8;
        public const int ciRptEtatEtatsCabinetPRDElementsFacturationMission = 9;
        public const int ciRptEtatEtatsCabinetPRDElementsNonFacturesDossier = 10;
        public const int ciRptEtatEtatsCabinetPRDElementsNonFacturesMission = 11;
        public const int ciRptEtatEtatsCabinetPRDTempsDossier2 = 12;
        public const int ciRptEtatEtatsCabinetPRDTempsDossier3 = 13;
        public const int ciRptEtatEtatsCabinetPRDTotauxHebdomadaires = 14;
        public const int ciRptEtatEtatsCabinetCPTABalanceAgee = 15;
        public const int ciRptEtatEtatsCabinetCPTAGrandLivre = 16;
        public const int ciRptEtatEtatsCabinetCPTAComparaisonFacturationComptabilite = 17;
        public const int ciRptEtatEtatsCabinetPrdListeEnCours = 18;
        public const int ciRptEtatEtatsCabinetPerformancesCollaborateurs = 19;
        public const int ciRptEtatEtatsCabinetCOLLListePrixCollaborateurs = 20;
        public const int ciRptEtatEtatsCabinetFACTListeFacturesSynthetique = 21;
        public const int ciRptEtatEtatsCabinetFACTListeFacturesDetaillee = 21;
        /// <summary>
        /// Legal-obligation report numbers 1 to 4.
        /// </summary>
        public const int ciRptEtatOlgLstSynthetiqueDoss = 1;
        public const int ciRptEtatOlgLstDetailleeDoss = 2;
        public const int ciRptEtatOlgLstTypeOlg = 3;
        public const int ciRptEtatOlgLstOlgParLibelle = 4;
        /// <summary>
        /// Revenue comparison numbers: the KEuros forms are the Euros forms plus 10 (3 gives 13, 5
        /// gives 15) and the Excel exports are 101 to 103.
        /// </summary>
        public const int ciRptEtatComparCAEntreEntite = 4;
        public const int ciRptEtatComparCADetailMoisExpCompSignEntRspDosDossEuros = 3;
        public const int ciRptEtatComparCADetailMoisExpCompSignEntRspDosDossKEuros = 13;
        public const int ciRptEtatComparCADetailMoisCabinetGrpRspDossEuros = 5;
        public const int ciRptEtatComparCADetailMoisCabinetGrpRspDossKEuros = 15;
        public const int ciRptEtatComparCAExcelCADossVersFacturesXls = 101;
        public const int ciRptEtatComparCAExcelCAMoisDossVersCAFactureXls = 102;
        public const int ciRptEtatComparCAExcelEnCoursDossCollVersEnCoursXls = 103;
        /// <summary>
        /// Contact report numbers 1 to 5, in the same order as the class names.
        /// </summary>
        public const int ciRptEtatContactsLstSynthDoss = 1;
        public const int ciRptEtatContactsLstDetailleeDoss = 2;
        public const int ciRptEtatContactsLstParNom = 3;
        public const int ciRptEtatContactsLstParCategorie = 4;
        public const int ciRptEtatContactsAnnuaireTelephonique = 5;
        /// <summary>
        /// Valued planning reports are numbered 100 above their raw counterparts: raw 5 to 8, 10
        /// and 11 become 105 to 108, 110 and 111, so subtracting 100 gives the raw report. The
        /// quarterly forms 112 and 113 have no raw counterpart in this list.
        /// </summary>
        public const int ciRptActivitesAPlanifierParDossierValo = 105;
        public const int ciRptActivitesBudgeteesParCollaborateurValo = 106;
        public const int ciRptActivitesRestantPlanifValo = 107;
        public const int ciRptActivitesTotalementPlanifieesValo = 108;
        public const int ciRptActivitesPlanifieesDossierParMoisValo = 110;
        public const int ciRptActivitesPlanifieesMisActParMoisValo = 111;
        public const int ciRptActivitesPlanifieesDossierParTrimValo = 112;
        public const int ciRptActivitesPlanifieesMisActParTrimValo = 113;
        /// <summary>
        /// Raw planning and time reports 1 to 11.
        /// </summary>
        public const int ciRptTpsCollaboWithAdrCumul = 1;
        public const int ciRptTpsCollaboWithOutAdrCumul = 2;
        public const int ciRptTpsCollaboRecapHebdomadaire = 3;
        public const int ciRptTpsDossierWithoutAdr = 4;
        public const int ciRptActivitesAPlanifierParDossierBrut = 5;
        public const int ciRptActivitesBudgeteesParCollaborateurBrut = 6;
        public const int ciRptActivitesRestantPlanifBrut = 7;
        public const int ciRptActivitesTotalementPlanifieesBrut = 8;
        public const int ciRptEcartActivitesParCollaboParMois = 9;
        public const int ciRptActivitesPlanifieesDossierParMoisBrut = 10;
        public const int ciRptActivitesPlanifieesMisActParMoisBrut = 11;
        /// <summary>
        /// "No report" is -10, below every other report number here, so a test such as value &gt; 0
        /// separates it from real reports.
        /// </summary>
        public const int ciRptActivitesAucunEtat = -10;
        /// <summary>
        /// General-ledger report numbers 1 to 12; cost-price forms take 5 to 7 and sale-price forms
        /// 10 to 12, leaving 8 and 9 for the per-dossier reports.
        /// </summary>
        public const int ciRptGrdLivGrandLivrePortrait = 1;
        public const int ciRptGrdLivTotCollabo = 2;
        public const int ciRptGrdLivTotMission = 3;
        public const int ciRptGrdLivGrandLivrePaysage = 4;
        public const int ciRptGrdLivParDossierTPFactures = 8;
        public const int ciRptGrdLivParDossierTPFDFMKMFactures = 9;
        public const int ciRptGrdLivTotCollaboMoisDetailAvecPptairePxRevient = 5;
        public const int ciRptGrdLivTotCollaboMoisDetailSansPptairePxRevient = 6;
        public const int ciRptGrdLivTotCollaboMoisSynthesePxRevient = 7;
        public const int ciRptGrdLivTotCollaboMoisDetailAvecPptairePxVente = 10;
        public const int ciRptGrdLivTotCollaboMoisDetailSansPptairePxVente = 11;
        public const int ciRptGrdLivTotCollaboMoisSynthesePxVente = 12;
        /// <summary>
        /// Production comparison report numbers 6 and 7.
        /// </summary>
        public const int ciRptEtatComparGestCabPriberelEtatDetailleProduction = 6;
        public const int ciRptEtatComparGestCabPriberelEtatRecapProduction = 7;
        /// <summary>
        /// In-progress and performance report numbers, each list starting at 1.
        /// </summary>
        public const int ciRptEtatGESEtatEnCoursParDossierDetail = 1;
        public const int ciRptEtatGESEtatEnCoursParDossierSynthese = 2;
        public const int ciRptEtatPerformFactuEtatDetail = 1;
        public const int ciRptEtatPerformFactuEtatSyntheseDossier = 2;
        public const int ciRptEtatPerformFactuExcelDetailPerfFactDetailXls = 3;
        public const int ciRptEtatPerformFactuExcelSynthesePerfFactSyntheseDossierXls = 4;
        public const int ciRptEtatPerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls = 5;
        /// <summary>
        /// Control-balance report numbers 1 to 4.
        /// </summary>
        public const int ciRptEtatBalanceControleDetail = 1;
        public const int ciRptEtatBalanceControleTotalDossMissMill = 2;
        public const int ciRptEtatBalanceControleTotalGrpDossMissMill = 3;
        public const int ciRptEtatBalanceControleRecapGrpFact = 4;
        /// <summary>
        /// Detailed and summary forms, and three performance views.
        /// </summary>
        public const int ciRptTecDetaille = 1;
        public const int ciRptTecNonDetaille = 2;
        public const int ciRptTpcPerformGeneral = 1;
        public const int ciRptTpcPerformCollabo = 2;
        public const int ciRptTpcPerformResponsable = 3;
        /// <summary>
        /// Planning actions: close 1, carry over 2, reopen 3.
        /// </summary>
        public const int ciTypeTraitPlannPriberel01Cloturer = 1;
        public const int ciTypeTraitPlannPriberel01Reporter = 2;
        public const int ciTypeTraitPlannPriberel01Decloturer = 3;
        /// <summary>
        /// Split treatment codes for missions and models, each in global and detailed forms.
        /// </summary>
        public const string cszTypeTraitementRepartMisGlobal = "REPART_MIS_GLOBAL";
        public const string cszTypeTraitementRepartMisDetaille = "REPART_MIS_DETAILLE";
        public const string cszTypeTraitementRepartModGlobal = "REPART_MOD_GLOBAL";
        public const string cszTypeTraitementRepartModDetaille = "REPART_MOD_DETAILLE";
        /// <summary>
        /// Minutes in a working day: half a day is 240 (4 hours), a full day 480 (8 hours) and the
        /// upper limit 720 (12 hours); 240 is exactly half of 480.
        /// </summary>
        public const int clNbreMinutesDemiJourneeTravaillee = 240;
        public const int clNbreMinutesJourneeTravaillee = 480;
        public const int clNbreMinutesJourneeTravailleeMaximum = 720;
        /// <summary>
        /// Day counts for deleting old files: 7, 1 and 0.
        /// </summary>
        public const int ciDelayInDaysForDeleteFiles7 = 7;
        public const int ciDelayInDaysForDeleteFiles1 = 1;
        public const int ciDelayInDaysForDeleteFiles0 = 0;
        /// <summary>
        /// Product codes in mixed case.
        /// </summary>
        public const string cszCodeProduitInfoBULI = "Info";
        public const string cszCodeProduitSalaries = "Salaries";
        /// <summary>
        /// Select-all and deselect-all captions.
        /// </summary>
        public const string cszTextForCmdSelectAllCatToutSelectionner = "Tout sélectionner";
        public const string cszTextForCmdSelectAllCatToutDeselectionner = "Tout désélectionner";
        /// <summary>
        /// Error message for a query that returns more than one row when exactly one was expected.
        /// </summary>
        public const string cszErreurRequetePlusUnElement =
            "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
        /// <summary>
        /// Element names of the SEPA direct-debit XML: the Document root, then CstmrDrctDbtInitn,
        /// GrpHdr, InitgPty, PmtInf, DrctDbtTxInf and PmtId. XML is case-sensitive, so each name
        /// has to be written exactly as given.
        /// </summary>
        public const string baliseXmlSepaDocument = "Document";
        public const string baliseXmlSepaCstmrDrctDbtInitn = "CstmrDrctDbtInitn";
        public const string baliseXmlSepaGrpHdr = "GrpHdr";
        public const string baliseXmlSepaInitgPty = "InitgPty";
        public const string baliseXmlSepaDrctDbtTxInf = "DrctDbtTxInf";
        public const string baliseXmlSepaPmtId = "PmtId";
        public const string baliseXmlSepaPmtInf = "PmtInf";
        /// <summary>
        /// Year tokens in bracketed form. "[AA]" is not a substring of "[AAAA]" because the two A's
        /// in "[AAAA]" are followed by another A and not by ']', so replacing either token never
        /// touches the other, whatever the order.
        /// </summary>
        public const string NumPersoPanFormatAnneeAAAA = "[AAAA]";
        public const string NumPersoPanFormatAnneeAA = "[AA]";
        /// <summary>
        /// Display names for text encodings; "- BOM" starts with a dash and a space so it can be
        /// appended to a name, giving "UTF-8- BOM".
        /// </summary>
        public const string termEncodingBOM = "- BOM";
        public const string termEncodingUCS_2 = "UCS-2";
        public const string termEncodingUTF_16 = "UTF-16";
        public const string termEncodingUTF_8 = "UTF-8";
        public const string termEncodingMAC_ROMAN = "MAC-ROMAN";
        /// <summary>
        /// Lower-case encoding names. Encoding.GetEncoding looks names up without regard to case,
        /// and "utf-8" and "utf-16" are standard names it recognises.
        /// </summary>
        public const string typeEncodingStreamReaderUcs_2 = "ucs-2";
        public const string typeEncodingStreamReaderUtf_16 = "utf-16";
        public const string typeEncodingStreamReaderUtf_8 = "utf-8";

    }
}
