/*
 * Turns the selection criteria held in a StruFiltrePrcp01 filter into readable French text, one
 * method per group of criteria: free zones, contacts, legal obligations, the report period, the
 * PRIBEREL report options, and journal and lettering choices. Each method starts from an empty
 * string and appends one labelled entry per criterion that applies, ending every entry with the
 * caller's separator, so several results can simply be concatenated. Criteria stored as record
 * numbers are turned into labels through RechEnregTables lookups, which receive the StruArg passed
 * along. The filter goes in by ref because the period method sets a flag in it once the period has
 * been written. The PRIBEREL method calls the period method last, so a period already written by
 * an earlier call on the same filter is not repeated.
 */
using CalneLia.BillingCore.ConstantsTypes;
using System;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        /// <summary>
        /// Appends a "ZoneN : value" entry for each of free zones 1 to 40 that bTesteIsNull does
        /// not report as null, in zone order, each followed by szSepArg. For example, zone 2 = "A"
        /// and zone 5 = "B" with separator "; " give "Zone2 : A; Zone5 : B; ", so the result keeps
        /// a trailing separator. The result is empty when every zone tests as null.
        /// </summary>
        private string szRenvFiltreSelectionDatasZonesLibres(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            // The accumulator starts empty, so a filter with no free zone set produces an empty
            // string that adds nothing when the caller concatenates it.
            string szRenvFiltreSelectionDatasZonesLibresRet = "";

            // This test-then-append block is repeated for every zone; when one is edited, the
            // number in the label and the field name must stay matched, or a value would be shown
            // under the wrong zone.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone1))
            {
                // The displayed value goes through szNullVide, while the preceding test decides
                // whether the entry appears at all.
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone1 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone1) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone2))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone2 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone2) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone3))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone3 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone3) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone4))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone4 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone4) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone5))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone5 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone5) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone6))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone6 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone6) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone7))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone7 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone7) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone8))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone8 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone8) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone9))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone9 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone9) + szSepArg;
            }

            // From zone 10 on, the label has two digits ("Zone10 : "); the block is otherwise
            // identical to the single-digit ones.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone10))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone10 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone10) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone11))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone11 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone11) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone12))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone12 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone12) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone13))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone13 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone13) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone14))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone14 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone14) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone15))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone15 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone15) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone16))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone16 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone16) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone17))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone17 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone17) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone18))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone18 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone18) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone19))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone19 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone19) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone20))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone20 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone20) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone21))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone21 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone21) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone22))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone22 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone22) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone23))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone23 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone23) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone24))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone24 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone24) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone25))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone25 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone25) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone26))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone26 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone26) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone27))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone27 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone27) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone28))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone28 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone28) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone29))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone29 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone29) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone30))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone30 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone30) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone31))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone31 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone31) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone32))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone32 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone32) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone33))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone33 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone33) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone34))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone34 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone34) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone35))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone35 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone35) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone36))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone36 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone36) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone37))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone37 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone37) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone38))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone38 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone38) + szSepArg;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone39))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone39 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone39) + szSepArg;
            }

            // Zone 40 is the last field handled; a zone added to the structure would not appear in
            // the text unless another block is added here.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strZonesLibres.vszZone40))
            {
                szRenvFiltreSelectionDatasZonesLibresRet = szRenvFiltreSelectionDatasZonesLibresRet +
                 "Zone40 : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strZonesLibres.vszZone40) + szSepArg;
            }

            // The trailing separator from the last entry is left in place, so each result stays in
            // the same format as the other methods in this class and can be concatenated directly.
            return szRenvFiltreSelectionDatasZonesLibresRet;
        }

        /// <summary>
        /// Describes the contact criteria. Role, role family and category each use a group code: 1
        /// appends the chosen value with its label, 2 appends a fixed "all" phrase, and any other
        /// value adds nothing. After those, exactly one line for contact types is always appended,
        /// either listing the selected types or saying that none is selected.
        /// </summary>
        private string szRenvFiltreSelectionDatasContacts(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            string szTypesContacts = "";
            string szRenvFiltreSelectionDatasContactsRet = "";

            // Code 1 means one specific role, whose text is taken from vszRoleContact; code 2
            // means every role.
            if (strFiltrePrcp01Arg.strWhEE.viGrpRoleContact == 1)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Rôle : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strWhEE.vszRoleContact) + szSepArg;
            }
            else if (strFiltrePrcp01Arg.strWhEE.viGrpRoleContact == 2)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Tous rôles de contacts confondus" + szSepArg;
            }

            // Same 1 / 2 / other rule as the role, applied to the role family field.
            if (strFiltrePrcp01Arg.strWhEE.viGrpFamilleRoleContact == 1)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Famille de rôle : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strWhEE.vszFamilleRoleContact) + szSepArg;
            }
            else if (strFiltrePrcp01Arg.strWhEE.viGrpFamilleRoleContact == 2)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Toutes familles de rôle de contact confondues" + szSepArg;
            }

            // The category uses the same rule; the nested else gives the same result as an
            // else-if, so codes other than 1 and 2 still add nothing.
            if (strFiltrePrcp01Arg.strWhEE.viGrpCategorieContact == 1)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Catégorie : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strWhEE.vszCategorieContact) + szSepArg;
            }
            else
            {
                if (strFiltrePrcp01Arg.strWhEE.viGrpCategorieContact == 2)
                {
                    szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                    "Toutes catégories de contacts confondues" + szSepArg;
                }
            }

            // The type names are gathered in their own string so it can be tested for emptiness
            // before the label is chosen.
            szTypesContacts = "";

            // The types are checked in a fixed order (internal directory, contacts, public,
            // personal), and that order is the order they appear in the text.
            if (strFiltrePrcp01Arg.strWhEE.bSelContAnnuaireInterne)
            {
                // AjoutVirguleChaineLstSql is called on the accumulator before each name is
                // appended; it receives the string by ref, so any change it makes stays in
                // szTypesContacts.
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szTypesContacts, true);
                szTypesContacts += "Annuaire interne";
            }

            if (strFiltrePrcp01Arg.strWhEE.bSelContContactsDP) // contacts
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szTypesContacts, true);
                szTypesContacts += "Contacts";
            }

            if (strFiltrePrcp01Arg.strWhEE.bSelContContactsPublics)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szTypesContacts, true);
                szTypesContacts += "Contacts public";
            }

            if (strFiltrePrcp01Arg.strWhEE.bSelContContactsPersonnels)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szTypesContacts, true);
                szTypesContacts += "Contacts personnels";
            }

            // szTypesContacts is only written inside the four flag branches, so with every flag
            // false it stays empty, Strings.Len returns 0, and the "none selected" sentence is
            // used instead of a list.
            if (Strings.Len(szTypesContacts) == 0)
            {
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Aucun type de contact sélectionné." + szSepArg;
            }
            else
            {
                // With, say, only the internal directory and personal contacts flags set, the line
                // reads "Type(s) de contact sélectionné(s) : " followed by both names as built in
                // szTypesContacts, then the separator.
                szRenvFiltreSelectionDatasContactsRet = szRenvFiltreSelectionDatasContactsRet +
                "Type(s) de contact sélectionné(s) : " + szTypesContacts + szSepArg;
            }

            return szRenvFiltreSelectionDatasContactsRet;
        }

        /// <summary>
        /// Describes the legal obligation criteria in a fixed order: status, who keeps the
        /// obligation, periodicity, a specific obligation, a recipient contact, then the obligation
        /// families. The specific obligation and the recipient are stored as record numbers, so
        /// their labels are fetched with RechEnregTables lookups using strArgArg before they are
        /// appended.
        /// </summary>
        private string szRenvFiltreSelectionDatasObligationsLegales(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            string szFamilles;
            string szRenvFiltreSelectionDatasObligationsLegalesRet = "";
            // Fresh table objects are created on every call; each lookup fills the object whose
            // record number has been set, and its label field is then read.
            TableObligationLegale ClTableObligationLegale = new TableObligationLegale();
            TableC_PE_Contact ClTableC_PE_Contact = new TableC_PE_Contact();

            // Status code 1 means done and 2 means not done; any other code adds no status line.
            if (strFiltrePrcp01Arg.strFiltreOlg.viGrpStatutOlg == 1)
            {
                szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                 "Obligation légale faite" + szSepArg;
            }
            else
            {
                if (strFiltrePrcp01Arg.strFiltreOlg.viGrpStatutOlg == 2)
                {
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                   "Obligation légale non faite" + szSepArg;
                }
            }

            // Code 1 means the obligation is kept by the firm and 2 by the client; other codes add
            // nothing.
            if (strFiltrePrcp01Arg.strFiltreOlg.viGrpTenueOlg == 1)
            {
                szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                 "Tenue obligation légale par le cabinet" + szSepArg;
            }
            else
            {
                if (strFiltrePrcp01Arg.strFiltreOlg.viGrpTenueOlg == 2)
                {
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                    "Tenue obligation légale par le client" + szSepArg;
                }
            }

            // The nested checks test codes 1 to 6 and then 100 in turn; a code matches at most one
            // branch, so at most one periodicity line is produced, and codes such as 0, 7 or 99
            // produce none.
            if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 1) // mensuelle
            {
                szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                   "Périodicité mensuelle" + szSepArg;
            }
            else
            {
                if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 2)// bimestrielle
                {
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                   "Périodicité bimestrielle" + szSepArg;
                }
                else
                {
                    if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 3)// trimestrielle
                    {
                        szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                       "Périodicité trimestrielle" + szSepArg;
                    }
                    else
                    {
                        if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 4)// semestrielle
                        {
                            szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                            "Périodicité semestrielle" + szSepArg;
                        }
                        else
                        {
                            if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 5)// annuelle
                            {
                                szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                                "Périodicité annuelle" + szSepArg;
                            }
                            else
                            {
                                if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 6)// ponctuelle 
                                {
                                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                                    "Périodicité ponctuelle" + szSepArg;
                                }
                                else
                                {
                                    // Code 100 is the one value standing for all periodicities,
                                    // apart from the six single periodicity codes above.
                                    if (strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg == 100)// toutes 
                                    {
                                        szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                                       "Toutes périodicités" + szSepArg;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Two conditions must both hold: a record number is present and the group code, read
            // through lfNullZero, equals 2. A number left in the filter while the group is set to
            // something else is therefore not shown.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregObligationLegale))
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strFiltrePrcp01Arg.strFiltreOlg.viGrpObligationLegale) == 2)// 2=1 obligation légale donnée
                {
                    // The record number must be set on the table object before the lookup, because
                    // the lookup works from the object passed to it.
                    ClTableObligationLegale.vlOlgNoEnreg = strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregObligationLegale;
                    ClassesDAO.RechEnregTables.bRechEnregTableObligationLegaleWithNoEnreg(strArgArg, ClTableObligationLegale);

                    // The text shown is the obligation's simplified label as held by the table
                    // object after the lookup, passed through szNullVide.
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                    "Obligation légale : " + ClassesDAO.CopyLibrary.szNullVide(ClTableObligationLegale.vszOlgLibelleSimplifie) + szSepArg;
                }
            }

            // Unlike the obligation above, the recipient contact needs no group code: a record
            // number that does not test as null is enough to produce the line.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm))
            {
                // The contact's number is set before the lookup for the same reason, and the line
                // then shows the full name taken from the filled contact object.
                ClTableC_PE_Contact.vlCpcNoEnreg = strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableC_PE_ContactWithNoEnreg(strArgArg, ClTableC_PE_Contact);

                szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                "Contact destinataire : " + ClassesDAO.CopyLibrary.szNullVide(ClTableC_PE_Contact.vszCpcNomComplet) + szSepArg;
            }

            // The family line is written only when at least one of the six family flags is false;
            // when all six are true the selection puts no limit on families and nothing is
            // appended.
            if (!(strFiltrePrcp01Arg.strSelFamilleOlg.bOlgComptable == true &&
           strFiltrePrcp01Arg.strSelFamilleOlg.bOlgFiscale == true &&
           strFiltrePrcp01Arg.strSelFamilleOlg.bOlgJuridiqueOrdinaire == true &&
           strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSociale == true &&
           strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSocialeNonSalarie == true &&
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgMemoPersonnel == true))
            {
                // The family names are gathered separately so the code can choose between the
                // "none selected" sentence and the list.
                szFamilles = "";

                // The families are checked in a fixed order (accounting, tax, ordinary legal,
                // social, self-employed social, personal memo), which sets the order in the text.
                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgComptable)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "comptable";
                }

                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgFiscale)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "fiscale";
                }

                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgJuridiqueOrdinaire)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "juridique ordinaire";
                }

                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSociale)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "sociale";
                }

                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSocialeNonSalarie)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "sociale non salariée";
                }

                if (strFiltrePrcp01Arg.strSelFamilleOlg.bOlgMemoPersonnel)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szFamilles, true);
                    szFamilles += "mémo personnel";
                }

                // This branch is reached only when all six flags are false, because the outer test
                // has already excluded the case where all six are true.
                if (Strings.Len(szFamilles) == 0) //Aucune familles n'a été trouvée
                {
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                     "Aucune catégorie d'obligation sélectionnée." + szSepArg;
                }
                else
                {
                    // For example, with only the accounting and tax flags set, this line lists
                    // "comptable" and "fiscale" as built in szFamilles, followed by the separator.
                    szRenvFiltreSelectionDatasObligationsLegalesRet = szRenvFiltreSelectionDatasObligationsLegalesRet +
                     "Catégorie(s) d'obligation sélectionnée(s) : " + szFamilles + szSepArg;

                }
            }

            // Returns an empty string when no group code matched, no record number was set and all
            // six family flags were true.
            return szRenvFiltreSelectionDatasObligationsLegalesRet;
        }

        /// <summary>
        /// Writes the report period once per filter. If the display flag is still false and both
        /// the start and end dates are present, it appends "Période du &lt;start&gt; au
        /// &lt;end&gt;" and sets the flag. The filter is passed by ref, so the flag change reaches
        /// the caller and later calls on the same filter return an empty string.
        /// </summary>
        private string szRenvFiltreSelectionDateDebutFinPeriode(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            string szRenvFiltreSelectionDateDebutFinPeriodeRet = "";

            if (!strFiltrePrcp01Arg.strDescrSelectionForRpt.bAffichageDateDebutFinPeriode)
            {
                // Both dates must be present; if either one tests as null, nothing is appended and
                // the flag stays false, so a later call can still write the period.
                if ((!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut) &&
                    (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin))))
                {
                    // The first half ends without a separator, so the start and end dates form a
                    // single entry that is closed by the separator after the end date.
                    szRenvFiltreSelectionDateDebutFinPeriodeRet = szRenvFiltreSelectionDateDebutFinPeriodeRet +
                    "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut);

                    szRenvFiltreSelectionDateDebutFinPeriodeRet = szRenvFiltreSelectionDateDebutFinPeriodeRet +
                     " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin) + szSepArg;
                    // The flag is set only after the text has been appended; without this step,
                    // each method that includes the period would write it again.
                    strFiltrePrcp01Arg.strDescrSelectionForRpt.bAffichageDateDebutFinPeriode = true;
                }
            }

            return szRenvFiltreSelectionDateDebutFinPeriodeRet;
        }

        /// <summary>
        /// Describes the PRIBEREL report options: the break type, the sale price valuation mode
        /// when valuation is on, the periodicity, the day-of-period value and the detail or total
        /// printing. The report period is added last. Each option adds a line only when its group
        /// code or flag selects it.
        /// </summary>
        private string szRenvFiltreSelectionDatasEtatPRIBEREL(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            string szTypesRupture;
            TablePeriodicite ClTablePeriodicite = new TablePeriodicite();
            string szRenvFiltreSelectionDatasEtatPRIBERELRet = "";
            // szTypesRupture holds the break description first and is then reused for the
            // valuation mode.
            szTypesRupture = "";

            // The switch has no default, so a code outside 1 to 6 leaves the string empty and the
            // "Rupture sur" line is skipped.
            switch (strFiltrePrcp01Arg.strRemplirTba.viGrpRuptureEtatPriberel)
            {
                case 1: //mission
                    szTypesRupture = szTypesRupture + "missions";
                    break;
                case 2: // activité
                    szTypesRupture = szTypesRupture + "activités";
                    break;
                case 3: //collaborateur
                    szTypesRupture = szTypesRupture + "collaborateurs";
                    break;
                case 4: //responsable dossier
                    szTypesRupture = szTypesRupture + "responsable dossier";
                    break;
                case 5: //expert comptable signataire
                    szTypesRupture = szTypesRupture + "expert comptable signataire";
                    break;
                case 6: //groupe de facturation et mission
                    szTypesRupture = szTypesRupture + "groupes de facturation et missions";
                    break;
            }

            // The line is added only when a case matched; Strings.Trim is applied to the text
            // before the label is prefixed.
            if (ClassesDAO.CopyLibrary.szNullVide(szTypesRupture) != "")
            {
                szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                "Rupture sur " + Strings.Trim(szTypesRupture) + szSepArg;
            }

            // The valuation mode is described only when valuation is switched on in the filter;
            // otherwise its group code is ignored.
            if (strFiltrePrcp01Arg.strRemplirTba.bCalcValorisationFrm)
            {
                // The string must be cleared before reuse: without this, break code 1 and
                // valuation code 1 would give "missionscollaborateur" on the valuation line.
                szTypesRupture = "";

                // As with the break type, codes outside 1 to 3 match no case and no valuation line
                // is added.
                switch (strFiltrePrcp01Arg.strRemplirTba.viGrpModeValorisation)
                {
                    case 1: //Collaborateur
                        szTypesRupture = szTypesRupture + "collaborateur";
                        break;
                    case 2: //Activité
                        szTypesRupture = szTypesRupture + "activité";
                        break;
                    case 3: //Niveau
                        szTypesRupture = szTypesRupture + "niveau / qualification";
                        break;
                }

                if (ClassesDAO.CopyLibrary.szNullVide(szTypesRupture) != "")
                {
                    szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                    "Valorisation du prix de vente par " + Strings.Trim(szTypesRupture) + szSepArg;
                }
            }

            // Group code 1 selects a periodicity stored as a record number; its label is read from
            // the periodicity table after the lookup.
            if (ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strRemplirTba.viGrpPeriodiciteBuaTac) == 1) //Périodicité
            {
                // The record number is set before the lookup, which fills the label field read on
                // the next statement.
                ClTablePeriodicite.vlMbuNoEnreg = strFiltrePrcp01Arg.strRemplirTba.vlNoEnreqPeriodicite;
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strArgArg, ClTablePeriodicite);

                szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                "Périodicité : " + ClassesDAO.CopyLibrary.szNullVide(ClTablePeriodicite.vszMbuLibellePeriodicite) + szSepArg;
            }

            // Group code 2 shows the day-of-period value as a number; for example, a stored 15
            // gives "Quantième : 15" followed by the separator.
            if (ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strRemplirTba.viGrpQuantieme) == 2)
            {
                szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                "Quantième : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strRemplirTba.vlQuantieme)) + szSepArg;
            }

            // The printing mode is described only when its group code is 1; the boolean then
            // chooses between detail and total, so exactly one of the two lines is added.
            if (strFiltrePrcp01Arg.strRemplirTba.viGrpImprimerDetailEtatPriberel == 1)
            {
                if (strFiltrePrcp01Arg.strRemplirTba.bImprimerDetailEtatPriberel)
                {
                    szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                    "Impression en détail" + szSepArg;
                }
                else
                {
                    szRenvFiltreSelectionDatasEtatPRIBERELRet = szRenvFiltreSelectionDatasEtatPRIBERELRet +
                    "Impression en cumul" + szSepArg;
                }
            }
            // The period is appended last; this adds nothing if both dates are not set, or if an
            // earlier call on the same filter has already set the display flag.
            szRenvFiltreSelectionDatasEtatPRIBERELRet += szRenvFiltreSelectionDateDebutFinPeriode(ref strArgArg, ref strFiltrePrcp01Arg, szSepArg);
            return szRenvFiltreSelectionDatasEtatPRIBERELRet;
        }

        /// <summary>
        /// Describes the journal and lettering choices held in the filter header. Each of the two
        /// enums adds at most one line: both "None" values, "all journals", and any value not
        /// handled in a switch add nothing, so the result may be empty.
        /// </summary>
        private string szRenvFiltreSelectionStruSelEleFact(ref StruArg strArgArg,
        ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg,
        string szSepArg)
        {
            string szRenvFiltreSelectionStruSelEleFactRet = "";

            // Only a choice that includes or excludes the opening-balance journals adds text; with
            // all journals selected there is no restriction to describe.
            switch (strFiltrePrcp01Arg.strFiltreDatasEntete.enumGrdLivreTypeJournalResFrm)
            {
                case EnumGrdLivreTypeJournal.AvecAnouveaux:
                    szRenvFiltreSelectionStruSelEleFactRet = szRenvFiltreSelectionStruSelEleFactRet +
                    "Avec les journaux d'à nouveaux" + szSepArg;
                    break;
                case EnumGrdLivreTypeJournal.SansAnouveaux:
                    szRenvFiltreSelectionStruSelEleFactRet = szRenvFiltreSelectionStruSelEleFactRet +
                    "Sans les journaux d'à nouveaux" + szSepArg;
                    break;
                case EnumGrdLivreTypeJournal.TousJournaux:
                    break;
                case EnumGrdLivreTypeJournal.None:
                    break;
            }

            // The three lettering choices give three different lines (with lettered entries, only
            // unlettered entries, without lettered entries); "None" adds nothing.
            switch (strFiltrePrcp01Arg.strFiltreDatasEntete.enumGrdLivreTypeLettrageResFrm)
            {
                case EnumGrdLivreTypeLettrage.AvecEcrituresLettrees:
                    szRenvFiltreSelectionStruSelEleFactRet = szRenvFiltreSelectionStruSelEleFactRet +
                    "Avec les écritures lettrées" + szSepArg;
                    break;
                case EnumGrdLivreTypeLettrage.EcrituresNonLettrees:
                    szRenvFiltreSelectionStruSelEleFactRet = szRenvFiltreSelectionStruSelEleFactRet +
                    "Uniquement les écritures non lettrées" + szSepArg;
                    break;
                case EnumGrdLivreTypeLettrage.SansEcrituresLettrees:
                    szRenvFiltreSelectionStruSelEleFactRet = szRenvFiltreSelectionStruSelEleFactRet +
                    "Sans les écritures lettrées" + szSepArg;
                    break;
                case EnumGrdLivreTypeLettrage.None:
                    break;
            }

            // When both enums hold values that add no text, the result is an empty string.
            return szRenvFiltreSelectionStruSelEleFactRet;
        }
    }




}
