/*
 * Copies forty on/off settings from the header node of an XML document into the filter settings
 * record the caller supplies. Each statement asks the shared reader for one numeric header
 * element, named bAffZone01 through bAffZone40. It turns the number into a bool with
 * CopyLibrary.bRenvBooleanWithInteger and writes it to the field of strAffZoneLibre with the same
 * name. Both the reader and the record are passed by reference, so each read sees any change an
 * earlier read made to the reader, and each flag lands directly in the caller's record. The method
 * returns nothing: the filled record is the result.
 */
using System.Windows.Forms;


namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {

        /// <summary>
        /// Reading the XML header part that contains Affichage des zones libres
        /// </summary>
        private void ReadDatasEnteteXmlStruAffZoneLibre(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Every read in this method passes the same trailing arguments: the value 1,
            // EnumEndPrgException.Yes and the header node selector. A change to how one flag is
            // read therefore usually belongs on all forty lines. The element name string and the
            // target field must stay in step, because the string is what the reader is asked for,
            // while the field only decides where the result is stored.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone01 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone01", 1, EnumEndPrgException.Yes, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Every lookup uses EnumReadBookNode.NodeEntete, so all forty flags come from the
            // header node and none from any other node.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone02 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone02", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The reader's numeric result is never kept as a number; only the bool that
            // bRenvBooleanWithInteger derives from it is stored.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone03 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone03", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone04 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone04", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone05 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone05", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The assignment goes through the by-reference parameter, so there is no local copy to
            // commit afterwards. If a later read throws, the flags already assigned stay set in
            // the caller's record while the rest keep their earlier values.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone06 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone06", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone07 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone07", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone08 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone08", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone09 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone09", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Names are zero-padded to two digits. The tenth element is "bAffZone10", and the
            // first is "bAffZone01" rather than "bAffZone1"; the fields follow the same pattern.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone10 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone10", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone11 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone11", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone12 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone12", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone13 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone13", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone14 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone14", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // No flag depends on another. Each value comes only from its own element, so lines can
            // be edited one at a time without touching their neighbours.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone15 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone15", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone16 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone16", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone17 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone17", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone18 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone18", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone19 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone19", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Zone 20 is read exactly like zone 1. The index in the string is the only thing that
            // picks the element, so a copy-pasted line with a stale index would silently read the
            // wrong zone's value into this field.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone20 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone20", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone21 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone21", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone22 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone22", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone23 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone23", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone24 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone24", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The reader is handed over by reference again here. Whatever state it carries after
            // the first twenty-four reads is what this read starts from.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone25 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone25", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone26 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone26", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone27 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone27", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone28 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone28", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone29 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone29", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // Adding a forty-first flag would need three things: a new element name, a new field
            // in strAffZoneLibre, and one more line in this list.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone30 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone30", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone31 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone31", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone32 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone32", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone33 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone33", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone34 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone34", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The same conversion and the same flag arguments apply here as for every earlier
            // zone. No zone in this range is handled differently.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone35 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone35", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone36 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone36", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone37 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone37", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone38 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone38", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone39 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone39", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // This is the last read. After it the method returns with all forty fields of
            // strAffZoneLibre set from the header and no other part of strFiltrePrcp01Arg changed
            // by this method.
            strFiltrePrcp01Arg.strAffZoneLibre.bAffZone40 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffZone40", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
        }


    }
}
