/*
 * Fills the common application flags of a StruFiltrePrcp01 from the header nodes of an XML read in
 * progress. Its single method makes one LibraryXml read per field against the same StruReadXml,
 * passed by ref throughout, and writes each result into strFlagsCommonAppli. Values are converted
 * on the way in: passwords go through SetPassWordWithCrypte, most path values through
 * CopyLibrary.szNullVide and then szReplaceDivisionByAntiBarre, and integer flags through a
 * CopyLibrary boolean helper. Every read names its element and passes a number that follows the
 * value type, plus the same EnumEndPrgException.Yes and EnumReadBookNode.NodeEntete arguments.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using System.Windows.Forms;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// Cette classe est charger de lire le fichier XML de filtre.prcp01
    /// </summary>
    public partial class AppliFiltrePrcp01
    {


        /// <summary>
        /// Méthode P qui charge les nodes d'entête du fichier filtre.prcp01
        /// </summary>
        /// <param name="strReadXmlArg">Structure de type StruReadXml pour la lecture xml</param>
        /// <param name="strFiltrePrcp01Arg">Structure de type StruFiltrePrcp01 qui reçoit les flags communs de l'appli</param>
        /// <returns>Renvoie rien</returns>
        private void ReadDatasEnteteXmlStruFlagsCommonAppli(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Every call in this method passes strReadXmlArg by ref, so any state a LibraryXml
            // call updates in the reader carries into the next read. String reads all pass 2,
            // numeric reads pass 1 and the single date read passes 3, always with
            // EnumEndPrgException.Yes and EnumReadBookNode.NodeEntete. A new field should copy the
            // argument pattern of its value type. Whatever LibraryXml does with these flags on a
            // missing element applies to every field here alike.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szUserIdCoala
          = LibraryXml.vszRenvoieUnEltXmlCmiForString(
              ref strReadXmlArg,
              "szUserIdCoala",
              2,
              EnumEndPrgException.Yes,
              EnumReadBookNode.NodeEntete);

            // The text read from szPassWordUserIdCoala is not assigned to a field. It is handed to
            // SetPassWordWithCrypte on StruPwdPassWordUserIdCoala, so this value only changes
            // through that setter. The old system password and the three SQL passwords below
            // follow the same route.
            strFiltrePrcp01Arg.strFlagsCommonAppli.StruPwdPassWordUserIdCoala.SetPassWordWithCrypte(
                LibraryXml.vszRenvoieUnEltXmlCmiForString(
                  ref strReadXmlArg,
                  "szPassWordUserIdCoala",
                  2,
                  EnumEndPrgException.Yes,
                  EnumReadBookNode.NodeEntete));

            // Same setter route as the password above, here on StruPwdPasswordSystemOld with the
            // szPasswordSystemOld element.
            strFiltrePrcp01Arg.strFlagsCommonAppli.StruPwdPasswordSystemOld.SetPassWordWithCrypte(
                LibraryXml.vszRenvoieUnEltXmlCmiForString(
                  ref strReadXmlArg,
                  "szPasswordSystemOld",
                  2,
                  EnumEndPrgException.Yes,
                  EnumReadBookNode.NodeEntete));

            // The calls nest, so the raw read result first goes through szNullVide and its output
            // then goes through szReplaceDivisionByAntiBarre. Only that final value is stored.
            // This wrap is used for szPathCoalaRacine, szPathCoalaTemp, szExeLanceurFrm,
            // szPathRacineCoalaPortable and szPathRacineCoalaExe, and for no other field.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szPathCoalaRacine
            = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPathCoalaRacine",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete)));

            // Same szNullVide then szReplaceDivisionByAntiBarre chain as szPathCoalaRacine.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szPathCoalaTemp
            = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPathCoalaTemp",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete)));

            // szExeLanceurFrm gets the same two-step path treatment even though it is read from
            // its own element.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szExeLanceurFrm
            = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szExeLanceurFrm",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete)));

            // The node is read with the numeric reader (argument 1) and the integer is turned into
            // the boolean field by CopyLibrary.bRenvBooleanWithInteger. So the XML carries a
            // number for this flag, not text.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bVersionCoalaC
            = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bVersionCoalaC",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Unlike its neighbours, this flag uses vbRenvBooleanWithInteger and stores into
            // vbVersionCoreExe, while the XML element is named bVersionCoreExe. A change made to
            // bRenvBooleanWithInteger does not reach this field, and a search by field name will
            // not find the element.
            strFiltrePrcp01Arg.strFlagsCommonAppli.vbVersionCoreExe
            = CopyLibrary.vbRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bVersionCoreExe",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Integer-to-boolean read, as for bVersionCoalaC.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bVersionCoalaExeNet
            = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bVersionCoalaExeNet",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Integer-to-boolean read of bCoalaEnDev.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bCoalaEnDev
            = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bCoalaEnDev",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Integer-to-boolean read of bOtherDataBaseNameSqlFrm.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bOtherDataBaseNameSqlFrm
            = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bOtherDataBaseNameSqlFrm",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Back to the path chain: szNullVide first, then szReplaceDivisionByAntiBarre, on the
            // szPathRacineCoalaPortable element.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szPathRacineCoalaPortable
            = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPathRacineCoalaPortable",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete)));

            // The element read is vszPathFileNameCoalaIniRacineFrm, with a Frm suffix the field
            // does not have. The value is stored exactly as LibraryXml returns it, without the
            // szNullVide and szReplaceDivisionByAntiBarre steps the path fields around it get.
            strFiltrePrcp01Arg.strFlagsCommonAppli.vszPathFileNameCoalaIniRacine
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "vszPathFileNameCoalaIniRacineFrm",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Stored as read, with no CopyLibrary conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szNameIniCoalaExe =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szNameIniCoalaExe",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Path chain again, on the szPathRacineCoalaExe element. It is the last field in this
            // method to get that treatment.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szPathRacineCoalaExe =
            CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPathRacineCoalaExe",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete)));

            // The element is lNoSubVersionCoala and the field is vlNoSubVersionCoala. The numeric
            // result is kept as a number. This field and the one below are the only numeric reads
            // here that skip the boolean helper.
            strFiltrePrcp01Arg.strFlagsCommonAppli.vlNoSubVersionCoala
            = LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "lNoSubVersionCoala",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Plain numeric read, like the sub-version above, from the lNoVersionCoala element
            // into vlNoVersionCoala.
            strFiltrePrcp01Arg.strFlagsCommonAppli.vlNoVersionCoala
            = LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "lNoVersionCoala",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // This is the only date in the method. It uses vRenvoieUnEltXmlCmiForDate and the
            // argument 3, where strings use 2 and numbers use 1.
            strFiltrePrcp01Arg.strFlagsCommonAppli.vDatePeriodeFinCoala
            = LibraryXml.vRenvoieUnEltXmlCmiForDate(
            ref strReadXmlArg,
            "vDatePeriodeFinCoala",
            3,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // ConfigsServer
            strFiltrePrcp01Arg.strFlagsCommonAppli.szServerNameSqlSvr =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szServerNameSqlSvr",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // The server settings come in three parallel sets: the unsuffixed one, Bis and Ter.
            // Each set has a server name, database name, password, user id and portable flag, read
            // group by group rather than set by set. Adding a fourth set means adding one read to
            // each of those five groups.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szServerNameSqlSvrBis =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szServerNameSqlSvrBis",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Third server name in the set order unsuffixed, Bis, Ter.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szServerNameSqlSvrTer =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szServerNameSqlSvrTer",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Database names follow the same three-set order as the server names just read.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szDatabaseNameSqlSvr =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szDatabaseNameSqlSvr",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Database name of the Bis set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szDatabaseNameSqlSvrBis =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szDatabaseNameSqlSvrBis",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Database name of the Ter set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szDatabaseNameSqlSvrTer =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szDatabaseNameSqlSvrTer",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // SQL passwords go through SetPassWordWithCrypte on StruPwdSql, StruPwdSqlBis and
            // StruPwdSqlTer. Like the Coala passwords, they are never assigned directly.
            strFiltrePrcp01Arg.strFlagsCommonAppli.StruPwdSql.SetPassWordWithCrypte(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPasswordSqlSvr",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Password setter for the Bis set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.StruPwdSqlBis.SetPassWordWithCrypte(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPasswordSqlSvrBis",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Password setter for the Ter set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.StruPwdSqlTer.SetPassWordWithCrypte(
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szPasswordSqlSvrTer",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // SQL user ids are stored as read, one per set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szUserIdSqlSvr =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szUserIdSqlSvr",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // User id of the Bis set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szUserIdSqlSvrBis =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szUserIdSqlSvrBis",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // User id of the Ter set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szUserIdSqlSvrTer =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szUserIdSqlSvrTer",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Each set's portable flag is an integer node converted by bRenvBooleanWithInteger, in
            // the same unsuffixed, Bis, Ter order.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bServeurSqlEstPortableFrm =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bServeurSqlEstPortableFrm",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Portable flag of the Bis set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bServeurSqlEstPortableFrmBis =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bServeurSqlEstPortableFrmBis",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Portable flag of the Ter set.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bServeurSqlEstPortableFrmTer =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bServeurSqlEstPortableFrmTer",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // bModeDeconnecteTP and bModeDeconnecte below come from separate elements. Nothing in
            // this method derives one from the other.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bModeDeconnecteTP =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bModeDeconnecteTP",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));


            // Integer-to-boolean read, independent of bModeDeconnecteTP.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bModeDeconnecte =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bModeDeconnecte",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));


            // Integer-to-boolean read of bVerrouTemporelTP.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bVerrouTemporelTP =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bVerrouTemporelTP",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));


            // Integer-to-boolean read of bProdModif.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bProdModif =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bProdModif",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Integer-to-boolean read of bSaisieDeportee.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bSaisieDeportee =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bSaisieDeportee",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // This starts a run of eleven szCodeApp reads, ending with szCodeAppRelRel. Each one
            // is a string stored as read, and each element name matches its field.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppCptaImprFact =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppCptaImprFact",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppExpDatas =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppExpDatas",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppEleFact =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppEleFact",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppTbt =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppTbt",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppTmi =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppTmi",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppTba =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppTba",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppTjo =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppTjo",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppChgtMiss =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppChgtMiss",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppMte =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppMte",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion. The element name keeps the upper-case BULI of
            // the field.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppBULI =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppBULI",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Last of the szCodeApp run.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeAppRelRel =
            LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeAppRelRel",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // File names are stored as read. They do not go through the path chain used for the
            // directories above.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szFileNameDelAmi
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szFileNameDelAmi",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Same string read as szFileNameDelAmi, only laid out with the closing parenthesis on
            // its own line.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szFileNameDelCmi
             = LibraryXml.vszRenvoieUnEltXmlCmiForString(
             ref strReadXmlArg,
             "szFileNameDelCmi",
             2,
             EnumEndPrgException.Yes,
             EnumReadBookNode.NodeEntete
             );

            // File name stored as read.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szFileNameGenerXmlTP
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szFileNameGenerXmlTP",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Action type read as a plain string. No value check is made here.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szTypeActionFrm
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szTypeActionFrm",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Action string stored as read.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szActionExporDossierCoala
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szActionExporDossierCoala",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // The delay is read as a string with argument 2, not through the numeric reader, so no
            // number conversion happens in this method.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szAccReceptDelaiCmi
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szAccReceptDelaiCmi",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Same string read of a delay, for the TP variant.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szAccReceptDelaiTP
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szAccReceptDelaiTP",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // This starts a run of six szCodeApplication reads, ending with
            // szCodeApplicationCorrProdFrm. All of them are strings stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationErrFact
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationErrFact",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationErr
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationErr",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationEtatsPdf
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationEtatsPdf",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationSynchroSql
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationSynchroSql",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Code string stored without conversion.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationTjf
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationTjf",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // Last of the szCodeApplication run.
            strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationCorrProdFrm
            = LibraryXml.vszRenvoieUnEltXmlCmiForString(
            ref strReadXmlArg,
            "szCodeApplicationCorrProdFrm",
            2,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete);

            // The two closing flags are integer-to-boolean reads. The method returns nothing, so
            // its whole output is the set of fields written into strFiltrePrcp01Arg.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bLancerExeVBNetSynchroneFrm =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bLancerExeVBNetSynchroneFrm",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

            // Last read of the method. After it, strFlagsCommonAppli holds every header value this
            // method handles.
            strFiltrePrcp01Arg.strFlagsCommonAppli.bTraitementFromPlanificateurFrm =
            CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
            ref strReadXmlArg,
            "bTraitementFromPlanificateurFrm",
            1,
            EnumEndPrgException.Yes,
            EnumReadBookNode.NodeEntete));

        }
    }
}
