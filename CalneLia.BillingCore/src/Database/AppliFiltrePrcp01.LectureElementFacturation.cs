/*
 * Loads an XML settings file into the StruFiltrePrcp01 filter structure and can then delete the
 * file. ReadXmlElementFacturation normalises the path and calls
 * ReadXmlElementFacturationWithPathFileName, which resets the structure, checks that the file
 * exists, records the file names on StruReadXml, loads the DOM and hands control to
 * ReadDatasElementFacturationXml. That method walks the VALBEDOR nodes and stores each one in
 * strReadXmlArg.objBookNode. It reads the header through LibraryXml and, for version "1" only,
 * runs a fixed list of group readers that each fill one sub-structure. StruReadXml is the shared
 * state, carrying the DOM, the current node, the load flag and the file names, and the DOM is
 * released before any delete. GetStruFiltrePrcp01 keeps a clone made on the first call for later
 * callers.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

using CalneLia.BillingCore.ConstantsTypes;

using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {

        #region Structures
        /// <summary>
        /// Copies the header values for the "other" options group from the current book node into
        /// strFiltreAutre. Each option is looked up by its element name, so the order of the calls
        /// does not matter. Every read passes EnumEndPrgException.Yes, so a failure goes through
        /// the shared XML library's end-of-program handling instead of leaving a default value.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreAutre(ref StruReadXml strReadXmlArg,
                                                       ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Flags are stored as numbers and read with type code 1. bRenvBooleanWithInteger then
            // turns the number into the bool field.
            strFiltrePrcp01Arg.strFiltreAutre.bDialogMessErrRecupFilesAmiCoolFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                    "bDialogMessErrRecupFilesAmiCoolFrm",
                                                                                                    1, EnumEndPrgException.Yes,
                                                                                                    EnumReadBookNode.NodeEntete));

            // The XML element name passed to each read is spelled exactly like the field it fills.
            // Renaming the field or the element on one side only makes this read look for an
            // element that is not there.
            strFiltrePrcp01Arg.strFiltreAutre.bDialogMessErrEnvoiFilesCmiCoolFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                    "bDialogMessErrEnvoiFilesCmiCoolFrm",
                                                                                                    1, EnumEndPrgException.Yes,
                                                                                                    EnumReadBookNode.NodeEntete));

            // Same flag pattern: a type-1 numeric read from the header node, converted by
            // bRenvBooleanWithInteger. The field's final value depends only on this one element,
            // never on the flags read before it.
            strFiltrePrcp01Arg.strFiltreAutre.bDialogMessErrRecupFilesTpsCoolFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bDialogMessErrRecupFilesTpsCoolFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // Another header flag read the same way. Each assignment stands alone, so removing one
            // leaves that field at the value RazStruFiltreFrmPrincip01 gave it before the read.
            strFiltrePrcp01Arg.strFiltreAutre.bDialogMessErrRecupFilesSaisieTPCoolFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bDialogMessErrRecupFilesSaisieTPCoolFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // This flag follows the same read-and-convert steps. Because the read passes
            // EnumEndPrgException.Yes, an error here goes to the library's end-of-program
            // handling. Any later fields in this method then keep their reset values.
            strFiltrePrcp01Arg.strFiltreAutre.bDialogMessErrEnregUserWindowsOnSqlFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bDialogMessErrEnregUserWindowsOnSqlFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));
            // The bLancer... group starts here. It uses the same type-1 read and bool conversion
            // as the bDialogMess... flags above, and nothing distinguishes the two groups in how
            // they are read.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerEnvoyerFileXmlForGiTempsMdbVersCoolFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerEnvoyerFileXmlForGiTempsMdbVersCoolFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));
            // Read and converted like the flag above. The element name again matches the field
            // name exactly.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerEnvoyerFileChgtMissionVersCoolFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerEnvoyerFileChgtMissionVersCoolFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same numeric-to-bool pattern. Keep type code 1 when copying this block for a new
            // flag, because the string fields below use type code 2 with a different reader.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerCreerFilesSaisieTPFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerCreerFilesSaisieTPFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Read from EnumReadBookNode.NodeEntete, like every other value in this method, so all
            // values here come from the same part of the current node.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerEnvoyerSaisieTPVersCoolFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerEnvoyerSaisieTPVersCoolFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same read-and-convert steps as the neighbouring bLancer... flags.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerEnvoyerFichiersARTpsVersCoolFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerEnvoyerFichiersARTpsVersCoolFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same type-1 read and conversion to bool. Nothing here depends on the values already
            // stored in strFiltreAutre.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerRecupFileTempsXmlOnCoolFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bLancerRecupFileTempsXmlOnCoolFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // Another independent header flag. Its position among the assignments does not matter.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerRecupFilesArChgtMissFromCoolFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bLancerRecupFilesArChgtMissFromCoolFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // Same pattern. Each flag costs one lookup by element name in the current node, so the
            // number of lookups grows with the number of flags.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerRecupFichiersSaisieTPOnCoolFrm =
                    CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                        "bLancerRecupFichiersSaisieTPOnCoolFrm",
                                                                                        1, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // This is the last bool flag of strFiltreAutre. The fields after it are strings or raw
            // numbers and are not converted to bool.
            strFiltrePrcp01Arg.strFiltreAutre.bLancerEnregUserWindowsOnSqlServerForBOFrm =
                        CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "bLancerEnregUserWindowsOnSqlServerForBOFrm",
                                                                                            1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Text values are read with type code 2. szNullVide is applied to every string so
            // later code gets its normalised value instead of the raw XML result.
            strFiltrePrcp01Arg.strFiltreAutre.szFileNameForResultSaisieTPFromCoolFrm =
                        CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                        "szFileNameForResultSaisieTPFromCoolFrm",
                                                                                        2, EnumEndPrgException.Yes,
                                                                                        EnumReadBookNode.NodeEntete));

            // These record numbers are kept as the raw numeric value, with no bool conversion.
            strFiltrePrcp01Arg.strFiltreAutre.vlNoEnregProductionFrm =
                        LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                        "vlNoEnregProductionFrm",
                                                        1, EnumEndPrgException.Yes,
                                                        EnumReadBookNode.NodeEntete);

            // Read the same way as vlNoEnregProductionFrm. The raw numeric value from
            // vlRenvoieUnEltXmlCmiForNum is stored as-is.
            strFiltrePrcp01Arg.strFiltreAutre.vlNoEnregFacForProLfaFrm =
                        LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                        "vlNoEnregFacForProLfaFrm",
                                                        1, EnumEndPrgException.Yes,
                                                        EnumReadBookNode.NodeEntete);

            // Same raw numeric read as the two record numbers above, with no conversion applied.
            strFiltrePrcp01Arg.strFiltreAutre.vlNoEnregLfaForProLfaFrm =
                        LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                        "vlNoEnregLfaForProLfaFrm",
                                                        1, EnumEndPrgException.Yes,
                                                        EnumReadBookNode.NodeEntete);

            // The PDF naming values use the string reader with type code 2 and get szNullVide
            // only. Unlike the path fields in strGiTempsMdbXml, they do not go through
            // szReplaceDivisionByAntiBarre.
            strFiltrePrcp01Arg.strFiltreAutre.szRacinePDFDonnerNomFichierFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szRacinePDFDonnerNomFichierFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same string read and szNullVide step as the PDF root value above.
            strFiltrePrcp01Arg.strFiltreAutre.szExtensionPdfDonnerNomFichierFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szExtensionPdfDonnerNomFichierFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same string handling. The value is stored after szNullVide only, without the
            // separator replacement used for paths elsewhere in this file.
            strFiltrePrcp01Arg.strFiltreAutre.szFichierPDFDonnerNomFichierFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szFichierPDFDonnerNomFichierFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // This is the last value of strFiltreAutre, read like the other PDF naming strings.
            strFiltrePrcp01Arg.strFiltreAutre.szNomFiltreDonnerNomFichierFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szNomFiltreDonnerNomFichierFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Fills strGiTempsMdbXml with file names, database and document paths, encoding settings
        /// and two sync flags.
        /// </summary>
        private void ReadDatasEnteteXmlStruGiTempsMdbXml(ref StruReadXml strReadXmlArg,
                                                         ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // These two names get szNullVide only, while the paths below also go through
            // szReplaceDivisionByAntiBarre.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szFileNameResultVerifBddMdbFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szFileNameResultVerifBddMdbFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Same treatment as szFileNameResultVerifBddMdbFrm: a type-2 string read and
            // szNullVide, with no separator replacement.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szFileNameDelXmlAcrFrm =
                                CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szFileNameDelXmlAcrFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete));

            // Path values are passed through szNullVide first, then through
            // szReplaceDivisionByAntiBarre. Keep that nesting when adding a path so every stored
            // path gets the same normalisation.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathNameBddMdbPortableFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathNameBddMdbPortableFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This is the same nested call as the path above: szNullVide runs first on the raw XML
            // string, and its result is then passed to szReplaceDivisionByAntiBarre.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathBaseCollaboPortableFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathBaseCollaboPortableFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This is the server counterpart of the portable base path above. It is read as its
            // own element and normalised the same way.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathBaseCollaboServerFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathBaseCollaboServerFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This is the server counterpart of szPathNameBddMdbPortableFrm, using the same
            // two-step normalisation.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathNameBddMdbServerFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathNameBddMdbServerFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This path also gets szNullVide and then szReplaceDivisionByAntiBarre, so it is
            // stored in the same form as the other database paths.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathNameBddComptaMdbFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathNameBddComptaMdbFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // Same path normalisation as the database paths, applied to this file path.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathNameXlsYoozFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathNameXlsYoozFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // Same two-step normalisation. The encoding settings read next, szTypeEncodingARFFrm
            // and szBOMEncodingARFFrm, share the ARF name.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathFileNameTxtARFFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathFileNameTxtARFFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // The encoding name and its BOM setting also go through szReplaceDivisionByAntiBarre,
            // so they get the same normalisation as the paths.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szTypeEncodingARFFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szTypeEncodingARFFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // Normalised exactly like szTypeEncodingARFFrm, so both encoding settings are stored
            // in the same form.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szBOMEncodingARFFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szBOMEncodingARFFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This path and the portable one below are read as two independent elements. Neither
            // value is derived from the other.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathDocJustifsServeurFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathDocJustifsServeurFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // This is the portable counterpart of szPathDocJustifsServeurFrm and gets the same
            // normalisation.
            strFiltrePrcp01Arg.strGiTempsMdbXml.szPathDocJustifsPortableFrm =
                                CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathDocJustifsPortableFrm",
                                                                                            2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // The two sync flags are numeric type-1 values converted to bool, like the flags in
            // the other groups.
            strFiltrePrcp01Arg.strGiTempsMdbXml.bSynchroGiTempsMdbAllDatasFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bSynchroGiTempsMdbAllDatasFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));

            // This is the second sync flag. It is read and converted independently of
            // bSynchroGiTempsMdbAllDatasFrm.
            strFiltrePrcp01Arg.strGiTempsMdbXml.bMajBaseVerifBddFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bMajBaseVerifBddFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));
        }
        /// <summary>
        /// Fills the mission-creation flags. All four are numeric type-1 values converted to bool.
        /// </summary>
        private void ReadDatasEnteteXmlStruCreerMissionXml(ref StruReadXml strReadXmlArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The first of the four mission flags. Each one is looked up by its own element name
            // in the current node.
            strFiltrePrcp01Arg.strCreerMissionXml.bAvecChoixModeleMissionFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bAvecChoixModeleMissionFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));

            // Same type-1 read and bool conversion as the flag above.
            strFiltrePrcp01Arg.strCreerMissionXml.bMisLettreDeMissionFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bMisLettreDeMissionFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));

            // Same pattern, and independent of the other mission flags.
            strFiltrePrcp01Arg.strCreerMissionXml.bMisProductionFacturationFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bMisProductionFacturationFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));

            // This is the last mission flag, read the same way. Every read in this method passes
            // EnumEndPrgException.Yes.
            strFiltrePrcp01Arg.strCreerMissionXml.bDialogMessWithTypeGlobalFrm =
                                CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                        "bDialogMessWithTypeGlobalFrm",
                                                                                                        1, EnumEndPrgException.Yes,
                                                                                                        EnumReadBookNode.NodeEntete));

        }

        //"VALBEDOR" NODE_NAME
        private void ReadDatasElementFacturationXml(ref StruReadXml strReadXmlArg,
                                                    ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Holds the node currently being read. It is also copied into strReadXmlArg, because
            // the header readers take their values from strReadXmlArg.objBookNode.
            XmlNode objBookNode;

            // Exceptions from SelectNodes, the header read and every group reader are handled by
            // the single catch below. The first failing call therefore stops both the current node
            // and any nodes not yet visited.
            try
            {
                // Every top-level "VALBEDOR" node is visited. If several match, each one that is
                // version 1 overwrites the fields set by the previous one, so the last matching
                // node wins.
                strReadXmlArg.objNodes = strReadXmlArg.objXMLDOMCmi.SelectNodes("VALBEDOR");

                // If no node matches, the loop body never runs. strFiltrePrcp01Arg then keeps its
                // reset values and bFileXmlLoad is left as it was.
                foreach (XmlNode objBookNodeLoc in strReadXmlArg.objNodes)
                {
                    // This local copy is only used to fill strReadXmlArg.objBookNode. Nothing else
                    // in the loop reads it.
                    objBookNode = objBookNodeLoc;
                    // The readers below get the node only through this field, so it must be set
                    // before any of them runs.
                    strReadXmlArg.objBookNode = objBookNode;
                    #region Structure des entetes des donnees
                    // The header is read first because its version number decides whether the rest
                    // of the node is read at all.
                    LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml(ref strReadXmlArg, ref strFiltrePrcp01Arg.strDatasEnteteXml);
                    #endregion

                    // Only version "1" is understood. A node with any other version leaves
                    // strFiltrePrcp01Arg as the caller reset it and does not set bFileXmlLoad.
                    if (strFiltrePrcp01Arg.strDatasEnteteXml.vszNoVersionXml == "1")
                    {
                        #region Structures
                        // Each reader fills its own sub-structure of strFiltrePrcp01Arg from the
                        // same node. A new group needs its call added to this list, or it keeps
                        // its reset values.
                        ReadDatasEnteteXmlStruFiltreDossiers(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Each call receives the whole strFiltrePrcp01Arg by ref. If one call
                        // throws, the rest of this list is skipped and bFileXmlLoad is not set.
                        ReadDatasEnteteXmlStruFiltreMissions(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Runs after the missions group and reads the same current node stored in
                        // strReadXmlArg.
                        ReadDatasEnteteXmlStruFiltreCollabos(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // The application flag groups start here. They take the same two arguments
                        // as the filter readers above.
                        ReadDatasEnteteXmlStruFlagsCommonAppli(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // This reader is called right after the common flags and reads the same
                        // node.
                        ReadDatasEnteteXmlStruFlagsDroitsAppli(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Called with the same shared read state as the other readers. No value is
                        // passed between readers except through the two ref structures.
                        ReadDatasEnteteXmlStruFiltreDevisLM(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // This reader also reads from the current node and fills
                        // strFiltrePrcp01Arg.
                        ReadDatasEnteteXmlStruFiltreCompteClient(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern as the readers above.
                        ReadDatasEnteteXmlStruZonesLibres(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern. Its group is filled from the current VALBEDOR node.
                        ReadDatasEnteteXmlStruSelProdCat(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // This reader runs once per version-1 node, like every call in this list.
                        ReadDatasEnteteXmlStruSelStatutLigProdEnCours(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Part of the same fixed sequence. It is reached only if every reader
                        // above returned normally.
                        ReadDatasEnteteXmlStruImprListeFact(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the rest of the list.
                        ReadDatasEnteteXmlStruWhChgtMis(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern. The node it reads is the one stored before the header
                        // read.
                        ReadDatasEnteteXmlStruWhEE(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same shared arguments as the other readers.
                        ReadDatasEnteteXmlStruRemplirTba(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the rest of the list.
                        ReadDatasEnteteXmlStruAffZoneLibre(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // This reader is called with the same shared state. An exception here
                        // lands in the catch below.
                        ReadDatasEnteteXmlStruImprFactureXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruMoyPai100Xml(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern, following the MoyPai100 reader.
                        ReadDatasEnteteXmlStruSelFamilleOlg(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruFiltreOlg(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // This is a method of this class and is separate from
                        // LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml, which already filled
                        // strDatasEnteteXml before the version test.
                        ReadDatasEnteteXmlStruFiltreDatasEntete(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruFiltrePrepaFactures(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same shared read state as the rest of the list.
                        ReadDatasEnteteXmlStruSelEleFact(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruFiltreExportXls(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruWhSof(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruFiltreLiaisonMP100(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // ReadDatasEnteteXmlStruFiltreAutre, shown in this file, writes only
                        // strFiltreAutre. Moving it within the list therefore does not change what
                        // the readers before or after it store.
                        ReadDatasEnteteXmlStruFiltreAutre(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruOthersDatasXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // ReadDatasEnteteXmlStruGiTempsMdbXml, shown in this file, writes only
                        // strGiTempsMdbXml and normalises its paths with
                        // szReplaceDivisionByAntiBarre.
                        ReadDatasEnteteXmlStruGiTempsMdbXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // ReadDatasEnteteXmlStruCreerMissionXml, shown in this file, fills only
                        // the four flags of strCreerMissionXml.
                        ReadDatasEnteteXmlStruCreerMissionXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);


                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruFieldsNamePrcp01(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruArchivFacturation(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        // Same call pattern as the other readers.
                        ReadDatasEnteteXmlStruTempsDuSiteXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);

                        // This is the last reader. If it returns normally, bFileXmlLoad is set for
                        // this node.
                        ReadDatasEnteteXmlStruRelevesRelancesXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                        #endregion

                        // Set only after every reader has finished for a version-1 node. This
                        // method never clears it, so a node that is skipped leaves it unchanged.
                        strReadXmlArg.bFileXmlLoad = true;
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from selecting nodes or from a reader lands here. It is reported
                // through the shared dialog and log with EnumEndPrgException.Yes. The values
                // already read for the failing node stay in the structure.
                CopyLibraries.AfficherDialogBoxErrorWithException(err, "ReadDatasEnteteXml",
                                                                    "",
                                                                    EnumWithArgLineCmde.Yes,
                                                                    EnumEndPrgException.Yes,
                                                                    EnumAffDialogException.Yes,
                                                                    EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Resets the filter structure, loads the settings file if it exists, reads its VALBEDOR nodes,
        /// and can then delete the file.
        /// </summary>
        public void ReadXmlElementFacturationWithPathFileName(ref StruReadXml strReadXmlArg,
                                                              ref StruFiltrePrcp01 strFiltrePrcp01Arg,
                                                              string szPathFileNameXmlArg,
                                                              EnumSupprFileXml enumSupprFileXmlArg)
        {
            // Exceptions from the group readers are first handled by the catch inside
            // ReadDatasElementFacturationXml. This catch mainly covers the reset, the existence
            // test, the load, the DOM release and the delete.
            try
            {
                #region Structures
                // The reset comes before the existence test, so a missing or unloadable file still
                // leaves the structure at its reset values rather than stale ones.
                RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Arg);
                #endregion
                // The test is silent (EnumAffDialogException.No), so a missing file produces no
                // dialog and skips straight to the release and delete steps.
                if (CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameXmlArg,
                                                              EnumAffDialogException.No))
                {
                    //initialisation du pointeur sur la structure de la lib AmiCool
                    strReadXmlArg.bFileXmlASupprimer = false;
                    // This sets the iTypeTrait value that the read state carries for this file.
                    strReadXmlArg.iTypeTrait = 6;
                    // The decimal separator is stored on the read state before the file is loaded.
                    strReadXmlArg.szDecimalSeparator = CopyLibrary.szGetDecimalSeparator();

                    // SET to Struct = szPathFileNameXmlArg
                    strReadXmlArg.szNameFileXmlRead = CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameXmlArg);
                    // Both forms of the name are stored: the bare file name extracted just above,
                    // and the full path exactly as it was passed in.
                    strReadXmlArg.szPathFileNameXmlRead = szPathFileNameXmlArg;

                    // The load is non-fatal and silent, so a file that fails to parse simply
                    // leaves the structure at its reset values.
                    if (LibraryXml.bLoadXMLFilesCmiAmi(ref strReadXmlArg,
                                                        EnumEndPrgException.No,
                                                        EnumAffDialogException.No))
                    {
                        // This call is reached only after a successful load, so objXMLDOMCmi holds
                        // the parsed document when SelectNodes runs.
                        ReadDatasElementFacturationXml(ref strReadXmlArg, ref strFiltrePrcp01Arg);
                    }
                }
                // The DOM is released before the delete step, on both the loaded and not-loaded
                // paths, and again in the catch block.
                strReadXmlArg.SetObjXMLDOMCmiToNull();

                //MAJ en COALA : Tjs = True en prod sinon je perds mod realisation
                if (enumSupprFileXmlArg == EnumSupprFileXml.Yes
                    && DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm == false)
                {
                    // DetruireFichierWithTest is also reached when the earlier existence test
                    // failed.
                    CopyLibraries.DetruireFichierWithTest(szPathFileNameXmlArg);
                }
            }
            catch (Exception err)
            {
                // The DOM is released here too, so an exception does not leave it held, before the
                // error is reported as fatal.
                strReadXmlArg.SetObjXMLDOMCmiToNull();

                // The error is reported with the full path as its extra text and with
                // EnumEndPrgException.Yes. Any failure outside the readers is therefore treated as
                // fatal.
                CopyLibraries.AfficherDialogBoxErrorWithException(err, "ReadXmlElementFacturationWithFileName",
                                                                    szPathFileNameXmlArg,
                                                                    EnumWithArgLineCmde.Yes,
                                                                    EnumEndPrgException.Yes,
                                                                    EnumAffDialogException.Yes,
                                                                    EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Public entry point. Its argument order differs from
        /// ReadXmlElementFacturationWithPathFileName, so the filter structure comes first here.
        /// </summary>
        public void ReadXmlElementFacturation(ref StruFiltrePrcp01 strFiltrePrcp01,
                                              ref StruReadXml strReadXmlArg,
                                              EnumSupprFileXml enumSupprFileXmlArg,
                                              string vszPathFileNameArgXmlFrm)
        {
            // A separate instance sharing DatasCopyFilesOdbcVALBEDOR performs the first reset. The read
            // below resets the structure again anyway.
            AppliFiltrePrcp01 objFiltrePrcp01Loc = new AppliFiltrePrcp01(DatasCopyFilesOdbcVALBEDOR);

            // The local instance only performs this reset. The struct is passed by ref, so the
            // caller's strFiltrePrcp01 is what gets reset, and the instance is not used
            // afterwards.
            objFiltrePrcp01Loc.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);

            // szNullVide is applied to the path before the existence test, so the test, the load
            // and the delete all use the normalised value. The arguments are reordered to match
            // the called method.
            ReadXmlElementFacturationWithPathFileName(ref strReadXmlArg,
                                                      ref strFiltrePrcp01,
                                                      CopyLibrary.szNullVide(vszPathFileNameArgXmlFrm),
                                                      enumSupprFileXmlArg);

        }

        #region Recopies des structures de la Lib FormCopierAppli
        /// <summary>
        /// Clones the argument only on the first call, while the cached field is still null. Later
        /// calls return that first copy and ignore their argument.
        /// </summary>
        public StruFiltrePrcp01 GetStruFiltrePrcp01(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The strFiltrePrcp01 field is the cache, and a null field means no copy has been made
            // yet. The check is not locked, so two threads calling this at once could each clone.
            if (strFiltrePrcp01 == null)
            {
                // Clone is called only here. After this, the field is never reassigned in this
                // file, so the first caller's structure decides what every later call returns.
                strFiltrePrcp01 = strFiltrePrcp01Arg.Clone();
            }

            // The cached instance itself is returned, so changes made through the result affect
            // every later caller.
            return strFiltrePrcp01;
        }


        /// <summary>
        /// Returns the cached copy from GetStruFiltrePrcp01, with the same first-call-only cloning.
        /// </summary>
        public StruFiltrePrcp01 RensStruFiltrePrcp01Library(ref StruFiltrePrcp01 strFiltrePrcp01)
        {
            // Holds the result of GetStruFiltrePrcp01 before it is returned.
            StruFiltrePrcp01 strFiltrePrcp01Loc;

            // The parameter strFiltrePrcp01 hides the field of the same name inside this method,
            // so the argument is what gets passed on. The cached field is still the value that
            // comes back.
            strFiltrePrcp01Loc = GetStruFiltrePrcp01(ref strFiltrePrcp01);

            // This returns the same instance that GetStruFiltrePrcp01 returns, not a new copy.
            return strFiltrePrcp01Loc;
        }
        #endregion Recopies des structures de la Lib CopierOdbcVALBEDOR
        #endregion
    }
}
