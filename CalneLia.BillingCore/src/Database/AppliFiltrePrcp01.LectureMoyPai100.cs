/*
 * Fills the strMoyPai100Xml member of a StruFiltrePrcp01 from the header node of an XML read
 * state, one element per field. Every value comes through LibraryXml, either as a string via
 * vszRenvoieUnEltXmlCmiForString or as a number via vlRenvoieUnEltXmlCmiForNum, and is then shaped
 * by CopyLibrary. Strings go through szNullVide, numbers become booleans through
 * bRenvBooleanWithInteger, and path values also pass through szReplaceDivisionByAntiBarre.
 * Credential values are not assigned to fields but handed to SetPassWordWithCrypte on nested
 * members. Both structures travel by ref, so the reader state and the filled filter are the
 * caller's own variables.
 */
using System.Windows.Forms;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {

        /// <summary>
        /// Runs as one straight sequence of reads with no branching, loops or return value, and its
        /// only output is what it writes into strFiltrePrcp01Arg.strMoyPai100Xml. Every read
        /// targets EnumReadBookNode.NodeEntete and passes EnumEndPrgException.Yes, so whatever
        /// handling that flag selects inside LibraryXml applies to each key alike. Because
        /// strReadXmlArg is passed by ref to each call, any state the library updates in it carries
        /// from one read to the next.
        /// </summary>
        private void ReadDatasEnteteXmlStruMoyPai100Xml(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Element names are the field name with an extra leading a and a trailing Frm, so
            // field vszJJDateDebExoCptaMP100 is read from aszJJDateDebExoCptaMP100Frm. The key
            // string is the only link between the XML and the field, so renaming one side means
            // changing both. The JJ, MM and AAAA parts of each date are kept as three separate
            // strings. Nothing here joins, parses or checks them, so an empty or malformed part
            // reaches the structure as is.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszJJDateDebExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszJJDateDebExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszMMDateDebExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMMDateDebExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszAAAADateDebExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszAAAADateDebExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));        
            strFiltrePrcp01Arg.strMoyPai100Xml.vszJJDateFinExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszJJDateFinExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszMMDateFinExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMMDateFinExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszAAAADateFinExoCptaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszAAAADateFinExoCptaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));

            // The Coala, Debut and Fin periods use the same three-string split as the
            // DateDebExoCpta and DateFinExoCpta values above, with the same key pattern, so
            // vszMMPeriodeFinMP100 comes from aszMMPeriodeFinMP100Frm.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszJJPeriodeCoalaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszJJPeriodeCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszMMPeriodeCoalaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMMPeriodeCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszAAAAPeriodeCoalaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszAAAAPeriodeCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszJJPeriodeDebutMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszJJPeriodeDebutMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszMMPeriodeDebutMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMMPeriodeDebutMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszAAAAPeriodeDebutMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszAAAAPeriodeDebutMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszJJPeriodeFinMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszJJPeriodeFinMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszMMPeriodeFinMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMMPeriodeFinMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszAAAAPeriodeFinMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszAAAAPeriodeFinMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));

            // Each raw string result goes through szNullVide before assignment. The field
            // therefore holds whatever that helper returns for a null or missing element, not the
            // library's raw result.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszCodeDossierMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeDossierMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszCodeEntiteMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeEntiteMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszActionMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszActionMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Flags are read with the numeric reader and the number 1 in place of the 2 used for
            // strings, then converted by bRenvBooleanWithInteger. The exact integer-to-boolean
            // rule lives in that helper, and no default is applied here if the element is absent.
            strFiltrePrcp01Arg.strMoyPai100Xml.bCoalaEnDevMP100 =  CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abCoalaEnDevMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszCodeAppliCptaImprFactMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeAppliCptaImprFactMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszCodeAppliMOPAI100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeAppliMOPAI100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The SQL Server user id, server name and database name are stored as plain strings.
            // The matching password takes the separate route on the next line.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszUserIdSqlSvrMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszUserIdSqlSvrMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The password string is not kept in a field of strMoyPai100Xml. After szNullVide it
            // is passed to StruPwdSql.SetPassWordWithCrypte, so the form in which it is stored is
            // decided by that method. The three credential values further down follow the same
            // pattern.
            strFiltrePrcp01Arg.strMoyPai100Xml.StruPwdSql.SetPassWordWithCrypte(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPasswordSqlSvrMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszServerNameSqlSvrMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszServerNameSqlSvrMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszDatabaseNameSqlSvrMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszDatabaseNameSqlSvrMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Two more flags next to the SQL Server settings, read and converted the same way as
            // abCoalaEnDevMP100 above.
            strFiltrePrcp01Arg.strMoyPai100Xml.bServeurSqlEstPortablMP100 =  CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abServeurSqlEstPortablMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bOtherDataBaseNameSqlMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abOtherDataBaseNameSqlMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bEcrituresMP100TesterTestOnlyMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abEcrituresMP100TesterTestOnlyMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bMandatSepaGesCabPrincipalInMP100 =  CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abMandatSepaGesCabPrincipalInMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bWithInfoLibreCoalaMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abWithInfoLibreCoalaMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bFromGestionCabinetMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abFromGestionCabinetMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Here the field name itself ends in Frm, so the key differs from it only by the
            // leading a. The next line follows the same shape.
            strFiltrePrcp01Arg.strMoyPai100Xml.bTesterNoVersionFinLIBMP100Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abTesterNoVersionFinLIBMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.bTraitementFromPlanificateurMP100Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abTraitementFromPlanificateurMP100Frm", 1, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // File names go through szNullVide only, without the szReplaceDivisionByAntiBarre step
            // applied to the Path values further down. Any separator they contain is stored
            // unchanged.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszFileNameEcrituresMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameEcrituresMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszFileNameEcrituresVersGEMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameEcrituresVersGEMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszFileNameResultMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameResultMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszFileNameResultEcrituresMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameResultEcrituresMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszFileNameResultTiersMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameResultTiersMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszNoVersionCoalaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszNoVersionCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Values whose names suggest numbers, such as the process id and the version number,
            // are still read with the string reader and kept as strings.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszProcessIdMopaMaesExeMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszProcessIdMopaMaesExeMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));

            // Path values nest three calls: the raw read, then szNullVide, then
            // szReplaceDivisionByAntiBarre. The separator helper therefore always receives the
            // normalized string rather than the raw library result. Keep this nesting order when
            // adding new path keys.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathCoalaRacineMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathCoalaRacineMP100Frm", 2,   EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathCoalaTempMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathCoalaTempMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathPermEcrituresMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathPermEcrituresMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathTemporaryFilesMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathTemporaryFilesMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathFileNameBaseMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathFileNameBaseMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathFileNameEcrituresMP100Tester = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathFileNameEcrituresMP100TesterFrm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));

            // The port is kept as a string, and no numeric parsing or range check happens here.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPortHttpMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPortHttpMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszUserIDCoalaMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszUserIDCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete));
            // This key does not follow the a-prefix and Frm-suffix pattern used by the other keys.
            // It must match the element name in the XML exactly as written. Its value goes to
            // StruPwdUserIdMae100 through SetPassWordWithCrypte, like the other credentials.
            strFiltrePrcp01Arg.strMoyPai100Xml.StruPwdUserIdMae100.SetPassWordWithCrypte(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "asuTtmlUeRil907Zgu", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.StruPwdPassWordMae100.SetPassWordWithCrypte(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPassWordMae100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.StruPwdPassWordUserIdCoalaMP100.SetPassWordWithCrypte(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPassWordUserIdCoalaMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));

            // A second group of path keys, handled exactly like the block above: szNullVide first,
            // then szReplaceDivisionByAntiBarre. They are read after the credentials, in the order
            // listed, on the same shared reader.
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathOrigEcrituresMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathOrigEcrituresMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathArchivEcrituresMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathArchivEcrituresMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathFileNameTiersMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathFileNameTiersMP100Frm", 2, EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strMoyPai100Xml.vszPathFileNameCabinetMP100 = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszPathFileNameCabinetMP100Frm", 2,EnumEndPrgException.Yes,  ConstantsTypes.EnumReadBookNode.NodeEntete)));
        }
    }
}
