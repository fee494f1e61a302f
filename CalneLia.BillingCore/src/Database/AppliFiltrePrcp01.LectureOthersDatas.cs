/*
 * Copies one block of settings from an XML source into the strOthersDatasXml member of a
 * StruFiltrePrcp01 value, one LibraryXml read per field, in a fixed order. Flag fields are filled
 * by reading a numeric element with vlRenvoieUnEltXmlCmiForNum and passing the result through
 * CopyLibrary.bRenvBooleanWithInteger. Text fields are filled by vszRenvoieUnEltXmlCmiForString
 * followed by CopyLibrary.szNullVide. One element is turned into an EnumMajDatasFromMajStruBase
 * value instead of a boolean. Every read shares the caller's StruReadXml by ref and passes the
 * same EnumEndPrgException.Yes and EnumReadBookNode.NodeEntete. The method neither opens nor
 * closes that reader state.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices; // pour DLLImport
using log4net;
// Constantes de type
using CalneLia.BillingCore.ConstantsTypes;
// Constantes application
// Librairies
// Beans dans AMSWork01.dll
// Applications metiers

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// AppliFiltrePrcp01
    /// </summary>
    public partial class AppliFiltrePrcp01
    {
		/// <summary>
		/// Fills strFiltrePrcp01Arg.strOthersDatasXml field by field and returns nothing, so
		/// results reach the caller only through the ref parameters. Because both parameters are
		/// ref, assignments made here land in the caller's own variable, even if StruFiltrePrcp01
		/// is a struct. Any change a reader makes to strReadXmlArg is seen by each later read and
		/// by the caller. Nothing here checks the values it reads. A missing or odd element is
		/// therefore handled only as the LibraryXml readers and the CopyLibrary converters handle
		/// it.
		/// </summary>
		private void ReadDatasEnteteXmlStruOthersDatasXml(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
		{
            // Every flag in this method follows this shape. The named element is read as a number
            // with 1 as the third argument, and the field stores the boolean that
            // CopyLibrary.bRenvBooleanWithInteger gives for it. All numeric reads here pass 1 and
            // all string reads pass 2. When adding a field, keep that pairing together with the
            // matching reader and converter for the field's type.
            strFiltrePrcp01Arg.strOthersDatasXml.bCmiCollArchivesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
																					  "abCmiCollArchivesOthDatFrm",
																					  1,
																					  EnumEndPrgException.Yes,
																					  EnumReadBookNode.NodeEntete));

            // The element key is a literal string and must match the name in the XML exactly. The
            // field name on the left is independent of it. Renaming the field does not change what
            // is read, and editing the key changes which element is read without any compile-time
            // error.
            strFiltrePrcp01Arg.strOthersDatasXml.bCollaboFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                      "abCollaboOthDatFrm", 
                                                                                      1, 
                                                                                      EnumEndPrgException.Yes, 
                                                                                      EnumReadBookNode.NodeEntete));
            // Every read passes EnumEndPrgException.Yes, and what happens when an element cannot
            // be read is decided inside LibraryXml. This method has no try/catch. If a reader
            // throws, the fields already assigned stay written in the caller's variable and the
            // later fields keep their previous values.
            strFiltrePrcp01Arg.strOthersDatasXml.bDeleteFileXmlFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                           "abDeleteFileXmlOthDatFrm", 
                                                                                           1, 
                                                                                           EnumEndPrgException.Yes, 
                                                                                           EnumReadBookNode.NodeEntete));
            // No value read in this method changes which later elements are read. Even the one
            // if/else below only picks between two enum values. Each call therefore reads the same
            // keys in the same order.
            strFiltrePrcp01Arg.strOthersDatasXml.bEffaceTableAvantCopieFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                  "abEffaceTableAvantCopieOthDatFrm", 
                                                                                                  1, 
                                                                                                  EnumEndPrgException.Yes, 
                                                                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bFacturePHFOthDatFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                           "abFacturePHFOthDatOthDatFrm",
                                                                                           1, 
                                                                                           EnumEndPrgException.Yes, 
                                                                                           EnumReadBookNode.NodeEntete));
            // Each assignment overwrites its field unconditionally. A value the caller placed in
            // strOthersDatasXml before this call is replaced by whatever the reader and converter
            // return for the key, even when that result is false or empty.
            strFiltrePrcp01Arg.strOthersDatasXml.bFactureProjetFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                         "abFactureProjetOthDatFrm",
                                                                                         1, 
                                                                                         EnumEndPrgException.Yes, 
                                                                                         EnumReadBookNode.NodeEntete));
            // The order of reads is the order of the assignments, not a grouping by meaning.
            // Because strReadXmlArg is passed by ref to each reader, reordering lines is neutral
            // only when the readers keep no position or other state in it between calls.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajInstallInstanceSqlServerFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                 "abMajInstallInstanceSqlServerOthDatFrm",
                                                                                 1,
                                                                                 EnumEndPrgException.Yes,
                                                                                 EnumReadBookNode.NodeEntete));
            // bMajStructureBaseForcerFrm and the bMajStructureBaseFrm read just below come from
            // two separate keys and are stored independently. Nothing here makes one imply the
            // other, so true in one and false in the other is kept exactly as read.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBaseForcerFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                            "abMajStructureBaseForcerOthDatFrm", 
                                                                                            1, 
                                                                                            EnumEndPrgException.Yes, 
                                                                                            EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBaseFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                      "abMajStructureBaseOthDatFrm", 
                                                                                      1, 
                                                                                      EnumEndPrgException.Yes, 
                                                                                      EnumReadBookNode.NodeEntete));
            // EnumReadBookNode.NodeEntete is passed on this read as on every other one. All keys
            // in the method, this one included, are therefore looked up through the same node
            // selector.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBasePortableFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                            "abMajStructureBasePortableOthDatFrm", 
                                                                                            1, 
                                                                                            EnumEndPrgException.Yes, 
                                                                                            EnumReadBookNode.NodeEntete));
            // Only the boolean returned by bRenvBooleanWithInteger is kept. The number the reader
            // returned is not stored anywhere, so after this line the field cannot tell apart any
            // two numbers that the converter maps to the same boolean.
            strFiltrePrcp01Arg.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                          "abNewLifeFlagMajStruBaseOthDatFrm", 
                                                                                          1, 
                                                                                          EnumEndPrgException.Yes, 
                                                                                          EnumReadBookNode.NodeEntete));
            // Like every flag key in this method, this one starts with ab and ends with OthDatFrm,
            // while the field drops the a prefix. A search across both the XML and this code
            // should therefore use the key string, not the field name.
            strFiltrePrcp01Arg.strOthersDatasXml.bMsgConfirmationAvantEnvoiTempsFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                             "abMsgConfirmationAvantEnvoiTempsOthDatFrm", 
                                                                                             1, 
                                                                                             EnumEndPrgException.Yes, 
                                                                                             EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bDelayAffFormTpsOthDatFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                                                           "abDelayAffFormTpsOthDatFrm", 
                                                                                           1, 
                                                                                           EnumEndPrgException.Yes, 
                                                                                           EnumReadBookNode.NodeEntete));
            // This flag is read like the rest, with nothing in the method acting on it. Its
            // effect, if any, comes only from code that later reads strOthersDatasXml.
            strFiltrePrcp01Arg.strOthersDatasXml.bNoAffichageFormFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                      "abNoAffichageFormOthDatFrm", 
                                                                                      1, 
                                                                                      EnumEndPrgException.Yes, 
                                                                                      EnumReadBookNode.NodeEntete));
            // This is the last plain flag before the one key whose result is mapped to an enum. In
            // that read, just below, the boolean goes through an if/else: true stores
            // EnumMajDatasFromMajStruBase.Yes and false stores No. There is no third outcome, so
            // the field is always set to one of the two values.
            strFiltrePrcp01Arg.strOthersDatasXml.bNoMsgBoxOnErrorFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                      "abNoMsgBoxOnErrorOthDatFrm", 
                                                                                      1, 
                                                                                      EnumEndPrgException.Yes, 
                                                                                      EnumReadBookNode.NodeEntete));
			// MajDatasFromMajStruBase
            if (CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
																					   "abMajDatasFromMajStruBaseOthDatFrm", 
																					   1, 
																					   EnumEndPrgException.Yes, 
																					   EnumReadBookNode.NodeEntete)))
				strFiltrePrcp01Arg.strOthersDatasXml.MajDatasFromMajStruBase = EnumMajDatasFromMajStruBase.Yes;
			else
				strFiltrePrcp01Arg.strOthersDatasXml.MajDatasFromMajStruBase = EnumMajDatasFromMajStruBase.No;

            // From here the assignments go back to storing the boolean itself. Only the read above
            // converts to EnumMajDatasFromMajStruBase, so code that reads strOthersDatasXml must
            // compare that one field with the enum values rather than with true or false.
            strFiltrePrcp01Arg.strOthersDatasXml.bRelancerCmiAllCollSiteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                       "abRelancerCmiAllCollSiteOthDatFrm", 
                                                       1, 
                                                       EnumEndPrgException.Yes, 
                                                       EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bRenvTempsNonEnvoyesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                    "abRenvTempsNonEnvoyesOthDatFrm", 
                                                    1, 
                                                    EnumEndPrgException.Yes, 
                                                    EnumReadBookNode.NodeEntete));
            // Like each flag here, this key is read once per call. A duplicate element in the XML
            // yields only whatever single value the reader returns, and this method never sees a
            // second one.
            strFiltrePrcp01Arg.strOthersDatasXml.bTesterNoVersionFinLIBFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                         "abTesterNoVersionFinLIBOthDatFrm",
                                                         1,
                                                         EnumEndPrgException.Yes,
                                                         EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bXmlForGiTempsMdbFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                   "abXmlForGiTempsMdbOthDatFrm", 
                                                   1, 
                                                   EnumEndPrgException.Yes,
                                                   EnumReadBookNode.NodeEntete));
            // First text field. The string reader is called with 2, and its result is passed
            // through CopyLibrary.szNullVide before storage, so the field holds what szNullVide
            // returns, not the raw reader output. This key starts with asz, while most string keys
            // below start with avsz. Each key is matched literally, so the prefix cannot be made
            // uniform here without the XML element names changing too.
            strFiltrePrcp01Arg.strOthersDatasXml.szCollabosArchivesFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                                                   "aszCollabosArchivesOthDatFrm", 
                                                                                    2, 
                                                                                    EnumEndPrgException.Yes,
                                                                                    EnumReadBookNode.NodeEntete));
            // szAAAA_DatePeriodeDebFrm, the szAAAA_DatePeriodeFinFrm below and their MM and JJ
            // counterparts further down are six separate strings from six keys. This method does
            // not join them, parse them or compare them. A consumer cannot assume from this code
            // that they form a valid date or that the Deb values come before the Fin values.
            strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_DatePeriodeDebFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                      "avszAAAA_DatePeriodeDebOthDatFrm", 
                                                      2,
                                                      EnumEndPrgException.Yes, 
                                                      EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_DatePeriodeFinFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                       "avszAAAA_DatePeriodeFinOthDatFrm",  
                                                       2,
                                                       EnumEndPrgException.Yes, 
                                                       EnumReadBookNode.NodeEntete));
            // No parsing happens in this method, so values that look like codes or numbers stay
            // strings. Whatever szNullVide returns for them is stored without trimming, padding or
            // conversion.
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeChoixSortieFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                     "avszCodeChoixSortieOthDatFrm", 
                                                     2, 
                                                     EnumEndPrgException.Yes, 
                                                     EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeCollaboSiteFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                     "avszCodeCollaboSiteOthDatFrm",  
                                                     2, 
                                                     EnumEndPrgException.Yes, 
                                                     EnumReadBookNode.NodeEntete));
            // All string reads pass the same 2, EnumEndPrgException.Yes and
            // EnumReadBookNode.NodeEntete. The string fields therefore differ from one another
            // only in their key and in the field they fill.
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeEntiteFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                              "avszCodeEntiteOthDatFrm", 
                                              2, 
                                              EnumEndPrgException.Yes, 
                                              EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeGroupeFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                               "avszCodeGroupeOthDatFrm", 
                                               2, 
                                               EnumEndPrgException.Yes,
                                               EnumReadBookNode.NodeEntete));
            // szFileNameArgXmlFrm and the szPathFileNameArgXmlFrm read further down come from two
            // different keys and are stored as two independent fields. Nothing here combines them
            // into one path or checks that they agree.
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameArgXmlFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                  "avszFileNameArgXmlOthDatFrm", 
                                                  2, 
                                                  EnumEndPrgException.Yes,
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameGenerXmlComptaFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                      "avszFileNameGenerXmlComptaOthDatFrm", 
                                                      2,
                                                      EnumEndPrgException.Yes,
                                                      EnumReadBookNode.NodeEntete));
            // File names and paths are only copied in this method. Nothing checks that the files
            // or folders exist or are reachable, so an unusable value passes through here
            // unnoticed.
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNamePSFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                           "avszFileNamePSOthDatFrm",
                                           2, 
                                           EnumEndPrgException.Yes,
                                           EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameResultTestFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                   "avszFileNameResultTestOthDatFrm", 
                                                   2, 
                                                   EnumEndPrgException.Yes,
                                                   EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameResultTxtComptaFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                       "avszFileNameResultTxtComptaOthDatFrm", 
                                                       2, 
                                                       EnumEndPrgException.Yes,
                                                       EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameTempoFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                 "avszFileNameTempoOthDatFrm", 
                                                 2, 
                                                 EnumEndPrgException.Yes,
                                                 EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameXlsFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                "avszFileNameXlsOthDatFrm", 
                                                 2, 
                                                 EnumEndPrgException.Yes,
                                                 EnumReadBookNode.NodeEntete));
            // The three calls for the JJ and MM parts sit in a different order from the AAAA ones
            // above. Order does not matter for the result as long as each key maps to its own
            // field, since each field is assigned from its own key only.
            strFiltrePrcp01Arg.strOthersDatasXml.szJJ_DatePeriodeDebFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                      "avszJJ_DatePeriodeDebOthDatFrm",
                                                      2,
                                                      EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szJJ_DatePeriodeFinFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                      "avszJJ_DatePeriodeFinOthDatFrm", 
                                                      2, 
                                                      EnumEndPrgException.Yes,
                                                      EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szMM_DatePeriodeDebFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                      "avszMM_DatePeriodeDebOthDatFrm",  
                                                      2, 
                                                      EnumEndPrgException.Yes,
                                                      EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szMM_DatePeriodeFinFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                       "avszMM_DatePeriodeFinOthDatFrm",  
                                                       2, 
                                                       EnumEndPrgException.Yes,
                                                       EnumReadBookNode.NodeEntete));
            // szNameTableFrm and the szTableNameAttachFrm read near the end come from separate
            // keys. No link between the two is made here.
            strFiltrePrcp01Arg.strOthersDatasXml.szNameTableFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                             "avszNameTableOthDatFrm", 
                                             2, 
                                             EnumEndPrgException.Yes,
                                             EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szNoEnregFacFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                              "avszNoEnregFacOthDatFrm", 
                                              2, 
                                              EnumEndPrgException.Yes,
                                              EnumReadBookNode.NodeEntete));
            // This text is stored as read, with nothing done to it in this method beyond
            // szNullVide.
            strFiltrePrcp01Arg.strOthersDatasXml.szOrdreSqlSqlServerFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                    "avszOrdreSqlSqlServerOthDatFrm",
                                                    2, 
                                                    EnumEndPrgException.Yes, 
                                                    EnumReadBookNode.NodeEntete));
            // This value and the one read next are tied to szPathFileNameMdbDestFrm and
            // szPathFileNameMdbOrigFrm by name only. They are read by separate keys, and nothing
            // here pairs them or checks them.
            strFiltrePrcp01Arg.strOthersDatasXml.szPassWordMdbDestFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                 "avszPassWordMdbDestOthDatFrm",
                                                 2,
                                                 EnumEndPrgException.Yes,
                                                 EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPassWordMdbOrigFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                 "avszPassWordMdbOrigOthDatFrm",
                                                 2, 
                                                 EnumEndPrgException.Yes,
                                                 EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathAcRecChgtMissFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                  "avszPathAcRecChgtMissOthDatFrm",
                                                  2,
                                                  EnumEndPrgException.Yes,
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameArgXmlFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                      "avszPathFileNameArgXmlOthDatFrm", 
                                                      2, 
                                                      EnumEndPrgException.Yes, 
                                                      EnumReadBookNode.NodeEntete));
            // szPathFileNameArgXmlSerializedFrm is read from its own key, separately from
            // szPathFileNameArgXmlFrm above. The two fields can hold unrelated values.
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameArgXmlSerializedFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                               "avszPathFileNameArgXmlSerializedOthDatFrm", 
                                                               2, 
                                                               EnumEndPrgException.Yes,
                                                               EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameMdbDestFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                   "avszPathFileNameMdbDestOthDatFrm",
                                                   2,
                                                   EnumEndPrgException.Yes,
                                                   EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameMdbOrigFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                   "avszPathFileNameMdbOrigOthDatFrm", 
                                                   2, 
                                                   EnumEndPrgException.Yes,
                                                   EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameResultTestFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                        "avszPathFileNameResultTestOthDatFrm", 
                                                        2, 
                                                        EnumEndPrgException.Yes, 
                                                        EnumReadBookNode.NodeEntete));
            // As in the JJ reads above, the last two arguments share one line here. The arguments
            // themselves match every other string read.
            strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameXmlEbicsFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                   "avszPathFileNameXmlEbicsOthDatFrm",
                                                   2,
                                                   EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szPathRepertoireContenuFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                    "avszPathRepertoireContenuOthDatFrm", 
                                                    2, 
                                                    EnumEndPrgException.Yes,
                                                    EnumReadBookNode.NodeEntete));
            // szShellFrm is stored like the other text fields. Nothing in this method runs, splits
            // or checks it.
            strFiltrePrcp01Arg.strOthersDatasXml.szShellFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                         "avszShellOthDatFrm", 
                                         2, 
                                         EnumEndPrgException.Yes,
                                         EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szSqlWhereFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                            "avszSqlWhereOthDatFrm", 
                                            2, 
                                            EnumEndPrgException.Yes,
                                            EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szStatutLinesTPXmlFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                  "avszStatutLinesTPXmlOthDatFrm", 
                                                  2, 
                                                  EnumEndPrgException.Yes,
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szTableNameAttachFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, 
                                                 "avszTableNameAttachOthDatFrm", 
                                                 2, 
                                                 EnumEndPrgException.Yes,
                                                 EnumReadBookNode.NodeEntete));
            // After the text block the method returns to flags. Fields are read in the order
            // written here, not alphabetically and not grouped by type. A new field can be placed
            // anywhere in the list as long as its key, reader and converter match its type.
            strFiltrePrcp01Arg.strOthersDatasXml.bExporterContactDPFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                      "abExporterContactDPOthDatFrm", 
                                                      1, 
                                                      EnumEndPrgException.Yes,
                                                      EnumReadBookNode.NodeEntete));
            // The bMajExo flags from here down are each read from their own key and stored as
            // independent booleans. Nothing here makes them exclusive, so
            // bMajExo3LastExercicesFrm, bMajExoAllExercicesFrm and bMajExoLastExerciceFrm can all
            // be true after one call.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExo3LastExercicesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                       "abMajExo3LastExercicesOthDatFrm", 
                                                       1, 
                                                       EnumEndPrgException.Yes, 
                                                       EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoAllExercicesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                     "abMajExoAllExercicesOthDatFrm", 
                                                     1, 
                                                     EnumEndPrgException.Yes,
                                                     EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoBeforeLastExerciceFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                          "abMajExoBeforeLastExerciceOthDatFrm", 
                                                          1, 
                                                          EnumEndPrgException.Yes, 
                                                          EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoDatasExerciceStandardFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                           "abMajExoDatasExerciceStandardOthDatFrm",
                                                           1,
                                                           EnumEndPrgException.Yes,
                                                           EnumReadBookNode.NodeEntete));
            // Like its neighbours, this flag uses the numeric reader with 1 and the same
            // converter. Only the key and the target field change from one bMajExo line to the
            // next.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoExeCpxJouLigFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                  "abMajExoExeCpxJouLigOthDatFrm", 
                                                  1,
                                                  EnumEndPrgException.Yes, 
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoIndicGestionFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                    "abMajExoIndicGestionOthDatFrm",
                                                    1,
                                                    EnumEndPrgException.Yes,
                                                    EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoJouExeEntiteNonFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                     "abMajExoJouExeEntiteNonOthDatFrm", 
                                                     1, 
                                                     EnumEndPrgException.Yes, 
                                                     EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoLastExerciceFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                  "abMajExoLastExerciceOthDatFrm",  
                                                  1, 
                                                  EnumEndPrgException.Yes, 
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajExoSectionsAnalytiquesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                           "abMajExoSectionsAnalytiquesOthDatFrm", 
                                                           1, 
                                                           EnumEndPrgException.Yes, 
                                                           EnumReadBookNode.NodeEntete));
            // bMajHistoCollaboFrm and the bMajHistoDossierFrm read next are two separate flags
            // from two keys. Either, both or neither can be true.
            strFiltrePrcp01Arg.strOthersDatasXml.bMajHistoCollaboFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                  "abMajHistoCollaboOthDatFrm",
                                                  1, 
                                                  EnumEndPrgException.Yes,
                                                  EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.bMajHistoDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, 
                                                  "abMajHistoDossierOthDatFrm",
                                                  1, 
                                                  EnumEndPrgException.Yes,
                                                  EnumReadBookNode.NodeEntete));

            // This field uses a vsz prefix while the neighbouring text fields use sz. It is filled
            // by the same string reader, argument 2 and szNullVide, so the prefix changes nothing
            // about how it is read.
            strFiltrePrcp01Arg.strOthersDatasXml.vszMongoToSqlTypeTraitementFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                          "avszMongoToSqlTypeTraitementOthDatFrm",  
                                                          2,
                                                          EnumEndPrgException.Yes, 
                                                          EnumReadBookNode.NodeEntete));

            // From here each call sits on one line, but the arguments are the same as in the
            // multi-line calls above. This key and the next two start with asz rather than avsz,
            // and each is matched literally.
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeCollaboFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeCollaboOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szCodeDossierFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeDossierOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szFileNameListeCodesFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszFileNameListeCodesOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            // szAAAA_PeriodePointDebutFrm and the JJ and MM fields on the next two lines are three
            // more separate strings from three keys. As with the other split values, they are not
            // joined or checked here.
            strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_PeriodePointDebutFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszAAAA_PeriodePointDebutOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szJJ_PeriodePointDebutFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszJJ_PeriodePointDebutOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.szMM_PeriodePointDebutFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszMM_PeriodePointDebutOthDatFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));


            // These last four keys have no OthDat part, unlike every key above. A search or rename
            // based on the OthDatFrm suffix would therefore miss them, even though they are read
            // in exactly the same way.
            strFiltrePrcp01Arg.strOthersDatasXml.vszPathInstallMP100EXEFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszPathInstallMP100EXEFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.vszPathNameFileMdpFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszPathNameFileMdpFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strOthersDatasXml.vszPathNameFileMaeFrm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszPathNameFileMaeFrm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
            // This is the last read. Once it returns, every field assigned in the method has been
            // overwritten in the caller's strFiltrePrcp01Arg, and strReadXmlArg is left as the
            // final reader call left it.
            strFiltrePrcp01Arg.strOthersDatasXml.vszCodeEntiteForMP100Frm = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "avszCodeEntiteForMP100Frm",  2, EnumEndPrgException.Yes,EnumReadBookNode.NodeEntete));
		}
    }
    
}
