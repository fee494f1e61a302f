/*
 * Copies values from the header node of an XML read context into a filter structure that the
 * caller passes by reference. One method reads forty string elements, vszZone1 to vszZone40, into
 * the free-zone fields. The other reads five numeric elements and turns each into a boolean of the
 * in-progress status selection. Both methods return nothing and hand back their results only
 * through their ref parameters. The read context and target structure are handed unchanged to each
 * call in turn.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using System;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Fills every vszZone field of strZonesLibres, from vszZone1 through vszZone40, one reader
        /// call per field, in ascending order. All forty calls share the same read context, so any
        /// state the reader keeps in strReadXmlArg passes from one call to the next. The results
        /// are written through the ref parameter, so they land in the caller's own variable rather
        /// than a copy. Each element name literal matches the field it fills. If a name and a field
        /// fall out of step, the wrong element's text is stored with no error raised here.
        /// </summary>
        private void ReadDatasEnteteXmlStruZonesLibres(ref StruReadXml strReadXmlArg, 
            ref StruFiltrePrcp01 strFiltrePrcp01Arg 
            )
        {
            // Every zone call passes the same trailing arguments (2, EnumEndPrgException.Yes,
            // NodeEntete), so all forty zones are read under one rule from the header node.
            // Changing these on one line alone would make that zone behave differently from the
            // other thirty-nine. The cast to System.String on the result and on the name literal
            // only fixes the static type.
            strFiltrePrcp01Arg.strZonesLibres.vszZone1 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone1"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Same pattern as zone 1. The string literal picks the element and the left side picks
            // the field, and both carry the same index.
            strFiltrePrcp01Arg.strZonesLibres.vszZone2 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone2"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone3
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone3"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone4
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone4"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone5
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone5"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone6
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone6"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Some of these assignment lines end in trailing spaces. These have no effect on the
            // call, and the pattern stays identical.
            strFiltrePrcp01Arg.strZonesLibres.vszZone7 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone7"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone8
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone8"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone9 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone9"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone10
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone10"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

            // Zones 11 to 20 follow. The blank line above only groups the calls by tens and has no
            // effect on behaviour.
            strFiltrePrcp01Arg.strZonesLibres.vszZone11
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone11"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone12
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone12"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone13
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone13"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone14 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone14"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone15 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone15"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone16 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone16"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone17
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone17"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone18
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone18"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone19
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone19"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone20
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone20"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

            // Zones 21 to 30 follow the same name-to-field pattern and the same trailing arguments
            // as the first twenty.
            strFiltrePrcp01Arg.strZonesLibres.vszZone21
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone21"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone22
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone22"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone23 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone23"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone24
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone24"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone25
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone25"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone26
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone26"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone27
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone27"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone28
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone28"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone29
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone29"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone30
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone30"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

            // Zones 31 to 40 close the set. Adding a zone 41 would need both a new field in the
            // zone structure and a new call here, because nothing loops over the zones.
            strFiltrePrcp01Arg.strZonesLibres.vszZone31
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone31"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone32
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone32"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone33 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone33"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone34
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone34"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone35 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone35"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone36 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone36"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone37 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone37"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone38 
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone38"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strZonesLibres.vszZone39
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone39"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Last zone read. After this line every zone field has been overwritten with whatever
            // the reader returned for its element. Any earlier value in strZonesLibres is not
            // kept.
            strFiltrePrcp01Arg.strZonesLibres.vszZone40
                = (System.String)this.LibraryXml.vszRenvoieUnEltXmlCmiForString(
                    ref strReadXmlArg, (System.String)"vszZone40"
                    , 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
        }

        /// <summary>
        /// Fills the five boolean flags of strSelStatutLigProdEnCours from the header node. Each
        /// flag is read as a number and then converted, rather than read as text. The read context
        /// and the target are passed by ref for the same reasons as in the zone method. These calls
        /// pass 1 where the zone calls pass 2. Copying a zone call here without changing that
        /// argument and the reader method would not give the same read.
        /// </summary>
        private void ReadDatasEnteteXmlStruSelStatutLigProdEnCours(ref StruReadXml strReadXmlArg,
            ref StruFiltrePrcp01 strFiltrePrcp01Arg
            )
        {
            // The inner call runs first and returns the element's numeric value.
            // CopyLibrary.bRenvBooleanWithInteger then maps that number to the boolean stored in
            // the field, so the mapping from integer to true or false is decided there, not here.
            // The element name literal is the same text as the field name it fills.
            strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bGestionEnCoursCoche
                = CopyLibrary.bRenvBooleanWithInteger(
                    this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                    ref strReadXmlArg, (System.String)"bGestionEnCoursCoche"
                    , 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // Same read-then-convert pattern for the next flag. Only the element name and the
            // target field change, and both must stay spelled alike.
            strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation
                = CopyLibrary.bRenvBooleanWithInteger(
                    this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                    ref strReadXmlArg, (System.String)"bRepriseANEnCoursFacturation"
                    , 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // Third flag. It uses the same trailing arguments (1, Yes, NodeEntete) as the other
            // four numeric reads, so all five flags are read under one rule.
            strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD
                = CopyLibrary.bRenvBooleanWithInteger(
                    this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                    ref strReadXmlArg, (System.String)"bRepriseANSaisieTPFMFD"
                    , 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // Fourth flag. Its element name is given in full, as with the others, so a rename of
            // the field in the structure must be matched in this literal.
            strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee
                = CopyLibrary.bRenvBooleanWithInteger(
                    this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                    ref strReadXmlArg, (System.String)"bRepriseANSaisieTpsSimplifiee"
                    , 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // Fifth and last flag. After it, all five fields of the status selection have been
            // overwritten from the header, and no flag keeps a value it held before the call.
            strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bSaisieTPFMKMFD
                = CopyLibrary.bRenvBooleanWithInteger(
                    this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                    ref strReadXmlArg, (System.String)"bSaisieTPFMKMFD"
                    , 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

    }
}
