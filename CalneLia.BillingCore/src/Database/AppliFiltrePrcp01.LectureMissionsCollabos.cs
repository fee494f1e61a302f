/*
 * Fills the mission and collaborator filter parts of a StruFiltrePrcp01 from the header node of an
 * XML file, as one piece of the partial class AppliFiltrePrcp01. Two private methods take the XML
 * read state and the target structure by reference. Each runs a fixed sequence of single-element
 * reads through LibraryXml and assigns each result straight into strFiltreMissions or
 * strFiltreCollabos. Numeric, string and date elements use separate helpers, and flag fields are
 * read as numbers and turned into booleans by CopyLibrary. The same StruReadXml goes to every
 * read, so any state the helpers keep in it carries through the whole sequence.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// Application des informations a ADO/Base dans StruFiltrePrcp01 d'apres XML
    /// </summary>
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Acces "Read" a une structure fixe (StruFiltrePrcp01) d'apres les elements trouvés dans le fichier XML
        /// </summary>
        /// <param name="strReadXmlArg">Info de lecture XML</param>
        /// <param name="strFiltrePrcp01Arg">Structure "FiltrePrcp01"</param>
        private void ReadDatasEnteteXmlStruFiltreMissions(ref StruReadXml strReadXmlArg,
                                                          ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Because both parameters are ref, each assignment writes into the caller's own
            // structure and nothing is returned. Any change a helper makes to strReadXmlArg is
            // seen by the next read, so the order of these lines is the order in which the reader
            // is consulted. The quoted name is the XML element looked up, and it is kept identical
            // to the field name. Renaming the field alone leaves the lookup unchanged, but editing
            // the literal changes which element is read.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission                             = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpCodeMission",                             1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The third argument follows one rule throughout both methods: 1 goes with the numeric
            // helper, 2 with the string helper and 3 with the date helper. A new line must pair
            // the helper with its matching code.
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission                               = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeMission",                               2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Every call in both methods passes EnumEndPrgException.Yes and
            // EnumReadBookNode.NodeEntete, so all fields come from the header node and share one
            // error setting; none of these reads is handled differently.
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb                            = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeMissionDeb",                            2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin                            = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeMissionFin",                            2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // No value read here decides whether another is read. The group value and the three
            // label strings after it are all requested unconditionally.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission                          = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpLibelleMission",                          1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission                            = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszLibelleMission",                            2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb                         = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszLibelleMissionDeb",                         2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin                         = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszLibelleMissionFin",                         2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The billing-group values follow the same shape as the code and label ones above: a
            // numeric group value read with code 1, then three strings read with code 2.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact                              = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpGroupeFact",                              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation                     = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeGroupeFacturation",                     2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb                         = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeGroupeFactDeb",                         2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin                         = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeGroupeFactFin",                         2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // viGrpStatutGroupeArchive stands alone, with no companion values read after it. This
            // differs from the groups around it, which are each followed by related strings or
            // dates.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive                     = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutGroupeArchive",                     1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // From here each date group is a numeric value followed by two or three dates read
            // with code 3. For example, viGrpDateFinMission is followed by vDateFinMissionSupEgale
            // and vDateFinMissionEgale.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission                          = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpDateFinMission",                          1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Both date variants are read whatever the group value just read, so the structure
            // always receives both, and any choice between them is left to the code that uses it.
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale                      = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateFinMissionSupEgale",                      3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale                         = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateFinMissionEgale",                         3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The budget-end dates use the same SupEgale and Egale pair as the mission-end dates
            // above.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinBudget                           = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpDateFinBudget",                           1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetSupEgale                       = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateFinBudgetSupEgale",                       3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetEgale                          = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateFinBudgetEgale",                          3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The start-date groups pair InfEgale with Egale instead of SupEgale with Egale, so
            // the field suffixes differ between the end-date and start-date groups.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutBudget                         = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpDateDebutBudget",                         1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetInfEgale                     = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateDebutBudgetInfEgale",                     3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetEgale                        = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateDebutBudgetEgale",                        3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The mission start dates mirror the budget start dates just above: a group value,
            // then InfEgale and Egale dates.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission                        = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpDateDebutMission",                        1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale                    = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateDebutMissionInfEgale",                    3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale                       = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateDebutMissionEgale",                       3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The lock-date group is the only one here with three dates: SupEgale, InfEgale and
            // Egale, all read with code 3.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission                 = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpDateVerrouillageMission",                 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale                = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateVerrouillageMissSupEgale",                3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale                = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateVerrouillageMissInfEgale",                3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale                   = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,    "vDateVerrouillageMissEgale",                   3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // These seven status group values are purely numeric, each read with code 1, and none
            // is followed by companion values.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou                     = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionVerrou",                     1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert                  = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionTransfert",                  1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation      = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionProductionFacturation",      1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture                    = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionCloture",                    1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrouBudget               = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionVerrouBudget",               1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionClotureBudget              = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutMissionClotureBudget",              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm       = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpStatutTypeGestionBudgetMissionFrm",       1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // viGrpMillesime is read as a number, but the three values after it are read as
            // strings with code 2 and stored without conversion.
            strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime                               = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpMillesime",                               1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm                           = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszMillesime001Frm",                           2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm                           = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszMillesimeDebFrm",                           2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm                           = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszMillesimeFinFrm",                           2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The responsible and collaborator codes for missions are plain strings with no group
            // value or Deb/Fin pair.
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01                  = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeResponsableMission01",                  2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01                      = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaboMission01",                      2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // These flags have no boolean XML reader. Each is read as a number with code 1, and
            // the integer is passed to CopyLibrary.bRenvBooleanWithInteger, whose result becomes
            // the bool field. Changing one of these fields to a bool read would need a different
            // helper.
            strFiltrePrcp01Arg.strFiltreMissions.bAllMissEntiteForAddFactureManuelleFrm       = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAllMissEntiteForAddFactureManuelleFrm",       1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreMissions.bAddFactureManuelleForFactureFrm             = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAddFactureManuelleForFactureFrm",             1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreMissions.bAddFactureAcompteForFactureFrm              = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAddFactureAcompteForFactureFrm",              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreMissions.bAddPHFForFactureFrm                         = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAddPHFForFactureFrm",                         1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The three record numbers are kept as the numeric values the helper returns, with no
            // conversion.
            strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregEntiteAcompteForFrm                 = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "vlNoEnregEntiteAcompteForFrm",                 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregDossierAcompteForFrm                = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "vlNoEnregDossierAcompteForFrm",                1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregFactureAcompteForFrm                = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "vlNoEnregFactureAcompteForFrm",                1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // szListeNoEnregLfaAcompteForFrm is read as one string with code 2 and stored as is.
            // It is not split or parsed into numbers here, unlike the record numbers around it.
            strFiltrePrcp01Arg.strFiltreMissions.szListeNoEnregLfaAcompteForFrm               = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,"szListeNoEnregLfaAcompteForFrm",               2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // This flag uses the same number-to-boolean conversion as the other b-prefixed fields.
            strFiltrePrcp01Arg.strFiltreMissions.bRechInMpiForSupprOneMissionFrm              = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,"bRechInMpiForSupprOneMissionFrm",              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This is the last mission field. Only strFiltreMissions is written in this method,
            // and strFiltreCollabos is left untouched until the companion method runs.
            strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregMissionFrm                          = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "vlNoEnregMissionFrm",                          1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
        }

        /// <summary>
        /// Acces "Read" a une structure fixe (StruFiltrePrcp01) d'apres les elements trouvés dans le fichier XML
        /// </summary>
        /// <param name="strReadXmlArg">Info de lecture XML</param>
        /// <param name="strFiltrePrcp01Arg">Structure "FiltrePrcp01"</param>
        private void ReadDatasEnteteXmlStruFiltreCollabos(ref StruReadXml strReadXmlArg,
                                                          ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Like the mission method, this one relies on ref parameters, so each assignment lands
            // in the caller's structure. It writes only strFiltreCollabos, so the two methods
            // assign disjoint parts of StruFiltrePrcp01.
            strFiltrePrcp01Arg.strFiltreCollabos.vszCodeResponsableEquipe01                     = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeResponsableEquipe01",                  2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The collaborator code and its Deb/Fin pair are read as three strings with code 2.
            // This matches the string-only shape used for mission codes.
            strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur                          = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaborateur",                         2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb                             = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaboDeb",                            2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin                             = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaboFin",                            2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Three group values are read as numbers with code 1. Unlike the mission groups, none
            // is followed directly by its own strings or dates.
            strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi                      = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpCollaborateurChoisi",                     1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive                               = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpColArchive",                              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.viGrpEquipeCollabo                            = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "viGrpEquipeCollabo",                           1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // vlNoEnreqEquipe is looked up by that exact literal, which matches the field name as
            // written. Both must stay spelled the same for the read to target the intended
            // element.
            strFiltrePrcp01Arg.strFiltreCollabos.vlNoEnreqEquipe                               = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "vlNoEnreqEquipe",                              1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The three application codes are plain strings, read with code 2 and stored without
            // change.
            strFiltrePrcp01Arg.strFiltreCollabos.szCodeApplicationForCollabosFrm               = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForCollabosFrm",               2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.szCodeApplicationForChoixCollaboFrm           = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForChoixCollaboFrm",           2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreCollabos.szCodeApplicationForTcrFrm                    = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForTcrFrm",                    2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // As with the mission flags, these three booleans come from numeric reads converted by
            // CopyLibrary.bRenvBooleanWithInteger.
            strFiltrePrcp01Arg.strFiltreCollabos.bChoixCollaboAvecCollaboIndefiniFrm           = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "bChoixCollaboAvecCollaboIndefiniFrm",          1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreCollabos.bWithCurrentCollaboFrm                        = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "bWithCurrentCollaboFrm",                       1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreCollabos.bWithCollaboObligatoireFrm                    = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,    "bWithCollaboObligatoireFrm",                   1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This is the last read of the file. szWithoutThisCodeCollaboFrm is stored as a raw
            // string with code 2, so the structure is fully assigned only after both methods have
            // run.
            strFiltrePrcp01Arg.strFiltreCollabos.szWithoutThisCodeCollaboFrm                   = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szWithoutThisCodeCollaboFrm",                  2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
        }
    }
}
