/*
 * Fills two sub-structures of a StruFiltrePrcp01 record, strImprListeFact and strWhEE, with values
 * read from the header node of an XML source held in a StruReadXml. Each method is one straight
 * run of LibraryXml lookups by element name, with no branch or loop, and each result goes into the
 * field that has the same name as the element. Dates, strings and numbers each have their own
 * LibraryXml reader. Flags are read as numbers and then turned into booleans by
 * CopyLibrary.bRenvBooleanWithInteger. The reader state and the target record are both passed by
 * reference through every call, so results land in the caller's own variables, and any change a
 * lookup makes to the reader carries on to the next lookup.
 */
namespace CalneLia.BillingCore.Database {
    #region Using

    using BillingCore.FileCopier;

    using ConstantsTypes;

    #endregion

    public partial class AppliFiltrePrcp01 {


        #region Private object

        #endregion


        #region Private functions

        /// <summary>Lecture d'enregistrement.</summary>
        /// <param name="strReadXmlArg">the StrReadXmlArg </param>
        /// <param name="strFiltrePrcp01Arg">Enregistrement</param>
        private void ReadDatasEnteteXmlStruImprListeFact(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg) {

            // Reads the first group of values into strFiltrePrcp01Arg.strImprListeFact. Every call
            // in this document passes EnumEndPrgException.Yes and EnumReadBookNode.NodeEntete, so
            // every value comes from the header node under the same failure setting. The third
            // argument follows the value type throughout: both date reads pass 3, every string
            // read passes 2, and every numeric read passes 1. A new field should keep that pairing
            // for its type.
            strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureDebutFrm = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateEcheanceFactureDebutFrm", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The end bound is read separately from the start bound and stored exactly as read.
            // This method does not compare the two bounds, so if a range must be ordered, that
            // check has to happen where strImprListeFact is used.
            strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureFinFrm = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateEcheanceFactureFinFrm", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

            // String values come from vszRenvoieUnEltXmlCmiForString with 2 as the third argument.
            // The element name passed here is the text that drives the lookup. Renaming the field
            // does not rename the element, and changing the string points the read at a different
            // element.
            strFiltrePrcp01Arg.strImprListeFact.vszImprFactModeRegltFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszImprFactModeRegltFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Flags are stored in the XML as numbers. Each one takes two steps:
            // vlRenvoieUnEltXmlCmiForNum reads the number, then
            // CopyLibrary.bRenvBooleanWithInteger turns it into the boolean that is stored. Every
            // b-prefixed field in this document is read this way, so a new flag should copy the
            // same nesting rather than read a string.
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansPHFNonVerrouillesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansPHFNonVerrouillesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansPHFVerrouillesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansPHFVerrouillesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesProjetFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansFacturesProjetFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesComptaFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansFacturesComptaFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesImprFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansFacturesImprFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFactureVerrFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansFactureVerrFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This string read sits between the flag reads. The order of reads is the order of the
            // statements, and every read is given the same reader state by reference.
            strFiltrePrcp01Arg.strImprListeFact.vszImprFactCritereTriFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszImprFactCritereTriFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The viGrp fields keep the raw result of the numeric reader without the boolean
            // conversion used for the b-prefixed fields around them. The value therefore reaches
            // the field as read, instead of being reduced to a flag. Wrapping it in
            // bRenvBooleanWithInteger would change what these fields hold.
            strFiltrePrcp01Arg.strImprListeFact.viGrpFacturesRepriseANFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFacturesRepriseANFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strImprListeFact.viGrpFactVerrFacturePHFFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFactVerrFacturePHFFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The flags from here on use the same read-then-convert pattern as those above. Each
            // one names its own element, and none depends on a value read earlier in this method.
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansFacturesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactSansPHFFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactSansPHFFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactAvecFacturesAcompteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactAvecFacturesAcompteFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactAvecDetailFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactAvecDetailFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bImprFactClotureDefinitiveFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprFactClotureDefinitiveFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // Each bJoDeFa flag below is its own element read. The element names differ only in
            // the letters before Frm, so a mistyped name string reads a neighbouring element or a
            // missing one instead of the intended flag.
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaFOFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaFOFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaACFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaACFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRAFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRAFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaTPFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaTPFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaLIFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaLIFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaBUFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaBUFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaFDFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaFDFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaFMFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaFMFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaCOFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaCOFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRCFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRCFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRFFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRFFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaPRFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaPRFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // Most of the remaining element names join two of the letter pairs used in the flags
            // above. Each is still read on its own, and the value already stored in a flag such as
            // bJoDeFaACFrm plays no part in reading bJoDeFaACFOFrm.
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaACFOFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaACFOFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRAFOFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRAFOFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaANFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaANFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaFOACFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaFOACFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaACBUFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaACBUFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaACLIFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaACLIFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRABUFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRABUFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This is the last assignment to strImprListeFact. The method returns nothing: its
            // whole result is the set of fields written through the ref argument. Any field of
            // strImprListeFact not named in this method keeps whatever value the caller already
            // had in it.
            strFiltrePrcp01Arg.strImprListeFact.bJoDeFaRALIFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bJoDeFaRALIFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }
        /// <summary>Lecture d'enregistrement.</summary>
        /// <param name="strReadXmlArg">the StrReadXmlArg </param>
        /// <param name="strFiltrePrcp01Arg">Enregistrement</param>
        private void ReadDatasEnteteXmlStruWhEE(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg) {
            // Reads the second group of values into strFiltrePrcp01Arg.strWhEE, using the same
            // readers and the same header-node and failure arguments as the method above. It
            // writes no field of strImprListeFact, and the method above writes none of strWhEE, so
            // the two methods fill separate parts of the record.
            strFiltrePrcp01Arg.strWhEE.viGrpRoleContact = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpRoleContact", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpFamilleRoleContact = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFamilleRoleContact", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpCategorieContact = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpCategorieContact", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The four string reads from here keep the values as read, with no trimming or
            // checking in this method. Any handling of an empty value is left to LibraryXml and to
            // the code that uses strWhEE.
            strFiltrePrcp01Arg.strWhEE.vszColCodeCollaboOnwerConcerne = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszColCodeCollaboOnwerConcerne", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszCategorieContact = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCategorieContact", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszRoleContact = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszRoleContact", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszFamilleRoleContact = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszFamilleRoleContact", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The four bSelCont flags are read one after another with the numeric reader plus the
            // boolean conversion. Each keeps its own element, so the XML must carry all four
            // separately.
            strFiltrePrcp01Arg.strWhEE.bSelContAnnuaireInterne = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelContAnnuaireInterne", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelContContactsDP = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelContContactsDP", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelContContactsPublics = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelContContactsPublics", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelContContactsPersonnels = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelContContactsPersonnels", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // These three string fields are read from elements whose names match the field names
            // exactly, each with 2 as the third argument, like every other string read in this
            // document.
            strFiltrePrcp01Arg.strWhEE.vszCodeCollaborateurConcerneFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaborateurConcerneFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszCodeCollaborateurEmetteurFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaborateurEmetteurFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszCodeResponsableEquipeFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeResponsableEquipeFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // vlNoEnregContactEvtActFrm is the only vl-prefixed field in this method. Like the
            // viGrp fields, it stores the numeric reader's result as read, without turning it into
            // a boolean.
            strFiltrePrcp01Arg.strWhEE.vlNoEnregContactEvtActFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregContactEvtActFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // From here to the next flag, every read is a string read with 2. The eight elements
            // are looked up one per statement in this fixed order, and each stores its text into
            // the matching strWhEE field.
            strFiltrePrcp01Arg.strWhEE.vszEvtStatutFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEvtStatutFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszEvtSensFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEvtSensFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszEvtTypeFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEvtTypeFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszEvtPrioriteFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEvtPrioriteFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszActTypeFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszActTypeFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszActCategorieTypeFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszActCategorieTypeFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszEvtTexteLibreFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEvtTexteLibreFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.vszActTexteLibreFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszActTexteLibreFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The next four flags are read with the same two-step pattern used throughout. The
            // value of one flag does not affect whether or how the next is read, because nothing
            // in the method branches.
            strFiltrePrcp01Arg.strWhEE.bSelEvenementFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelEvenementFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelActivitesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelActivitesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelBudgetsPlanningsFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelBudgetsPlanningsFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhEE.bSelTempsPassesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelTempsPassesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The viGrp fields in this run keep their numeric values without conversion, the same
            // as the viGrp fields read into strImprListeFact. Adding a bRenvBooleanWithInteger
            // call here would change what these fields hold.
            strFiltrePrcp01Arg.strWhEE.viGrpContactFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpContactFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpCollaboConcerneFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpCollaboConcerneFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpColArchiveConcerneFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpColArchiveConcerneFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpCollaboEmetteurFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpCollaboEmetteurFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhEE.viGrpBudgPlannFaitNonFaitFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpBudgPlannFaitNonFaitFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // This is the final read of the method. As with strImprListeFact, the only output is
            // what was written through the ref argument, and fields of strWhEE not named above are
            // left as the caller supplied them.
            strFiltrePrcp01Arg.strWhEE.bDetailDateEtatsFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDetailDateEtatsFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }
        #endregion
    }
}
