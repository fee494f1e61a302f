/*
 * Turns the filter choices held in a StruFiltrePrcp01 into readable French summary text for a
 * report, with one labelled segment per active filter and each segment ending with the caller's
 * separator. Five private builders each cover one area: entities with billing groups and dossiers,
 * missions, collaborators, collaborators under strWhEE, and products. Each returns its own string.
 * Codes are turned into names by looking up the matching record through
 * ClassesDAO.RechEnregTables, then combined with the code through ClassesDAO.Library helpers. Most
 * code filters share one convention: group value 2 means a single code, 3 means a from/to range,
 * and null or any other value adds nothing for that code.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        /// <summary>
        /// Arguments object handed in by the caller and kept as is; none of the describing methods
        /// in this class read it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Single gateway used by every describing method for record lookups (RechEnregTables),
        /// null and empty handling (CopyLibrary) and text formatting (Library). A null value here
        /// makes the first builder call throw a NullReferenceException.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built once in the constructor from the same two dependencies passed to this class, so it
        /// shares their state rather than receiving its own.
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Takes both dependencies before anything else can run. Every describing method
        /// dereferences ClassesDAO, so it must be set here for any builder call to work.
        /// </summary>
        public EtatPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Built from the constructor parameters directly, so it does not depend on the two
            // assignments above having run first.
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        private string szRenvFiltreSelectionDatasGenerales(ref ConstantsTypes.StruArg strArgArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg, 
                                                           string szSepArg)
        {
            // Builds the general block: up to two entity lines, then the billing group block and
            // the dossier block, each only when the matching strDescrSelectionForRpt flag is true.
            // The result is never empty, because either an "Entité" line or the "Toutes entités
            // confondues" line is always appended. bEntite records whether any entity code was
            // present, to choose that fallback.
            bool bEntite;
            TableDossiers tblDossiers;

            string szRenvFiltreSelectionDatasGenerales;
            string szChaine;

            szRenvFiltreSelectionDatasGenerales = "";
            bEntite = false;

            // One record object is reused for every dossier lookup in this method. Each lookup
            // sets vszDosCodeDossier first and reads the name fields right after, before the next
            // lookup changes them.
            tblDossiers = new TableDossiers();

            // The first entity code is described only when it is non-null. Its line shows the
            // dossier name, company name and code combined by szRenvChaineWith3Chaines.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm) == false)
            {
                bEntite = true;

                tblDossiers.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm;
                // The boolean returned by the lookup is not checked. The line is built from the
                // record fields as they stand after the call, each passed through szNullVide, plus
                // the code typed in the filter.
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossiers);
                szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                      "Entité : " +
                                                      ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosNomDossier),
                                                                                                  ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosRaisonSociale),
                                                                                                  ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm)) +
                                                      szSepArg;
            }

            // The second entity code is handled exactly like the first and gets its own "Entité :"
            // line. When both codes are set, two entity lines appear, the first one coming first.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite2Frm) == false)
            {
                bEntite = true;

                tblDossiers.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite2Frm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossiers);
                szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                      "Entité : " +
                                                      ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosNomDossier),
                                                                                                  ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosRaisonSociale),
                                                                                                  ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite2Frm)) +
                                                      szSepArg;
            }

            // Reached only when neither entity code was set, so the report states that no entity
            // restriction applies.
            if (bEntite == false)
            {
                szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                      "Toutes entités confondues" + 
                                                      szSepArg;
            }

            // The billing group block exists only for reports that asked for it. When the flag is
            // false, neither the group line nor the archive status line is written, whatever
            // strFiltreMissions holds.
            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bGroupeFacturation == true)
            {
                szChaine = "";

                // A null group selector skips the switch, which leaves szChaine empty and leads to
                // the "Tous groupes de facturation confondus" line below. Values other than 2 and
                // 3 lead to the same result.
                if (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact != null)
                {
                    switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
                    {
                        // Single group: the code is shown raw, with no lookup. For example, code
                        // "G2" gives "Groupe de facturation : G2".
                        case 2:
                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation) != "")
                            {
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation);
                            }
                            break;

                        // Range: each bound is added only if non-empty, so one-sided ranges work.
                        // For example, Deb "G1" and Fin "G5" build " du G1 au G5", which is
                        // trimmed to "du G1 au G5". Fin alone gives "au G5".
                        case 3:
                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb) != "")
                            {
                                szChaine = szChaine + 
                                           " du " +
                                           ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb);
                            }

                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin) != "")
                            {
                                szChaine = szChaine + 
                                           " au " +
                                           ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin);
                            }
                            break;
                    }
                }

                // Strings.Trim removes the leading space that the " du " or " au " prefix leaves.
                // The test on szChaine decides between the specific line and the "all groups"
                // line.
                if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
                {
                    szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                          "Groupe de facturation : " +
                                                          Strings.Trim(szChaine) + 
                                                          szSepArg;
                }
                else
                {
                    szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                          "Tous groupes de facturation confondus" + 
                                                          szSepArg;
                }

                // The archive status is reported independently of the group code. Value 1 writes
                // "Groupes non archivés", 2 writes "Groupes archivés", and null or any other value
                // writes nothing.
                if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive != null)
                {
                    switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive)
                    {
                        case 1:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Groupes non archivés" + 
                                                                  szSepArg;
                            break;

                        case 2:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Groupes archivés" + 
                                                                  szSepArg;
                            break;
                    }
                }
            }

            // The dossier block is gated by its own flag, in the same way as the billing group
            // block, and follows it in the output.
            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bDossier == true)
            {
                szChaine = "";

                if (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier != null)
                {
                    switch(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
                    {
                        // A single dossier is looked up by code, and its name, company name and
                        // code are combined into one label. Nothing is added when the code is
                        // empty.
                        case 2:
                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier) != "")
                            {
                                tblDossiers.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier;
                                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossiers);

                                szChaine = szChaine +
                                           ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosNomDossier), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosRaisonSociale), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier));
                            }
                            break;

                        // Range of dossiers: each non-empty bound gets its own lookup and label,
                        // prefixed " du " or " au ". The end lookup overwrites the record used for
                        // the start, which is harmless because the start label was already
                        // appended to szChaine.
                        case 3:
                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb) != "")
                            {
                                tblDossiers.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb;
                                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossiers);

                                szChaine = szChaine + 
                                           " du " +
                                           ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosNomDossier), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosRaisonSociale), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb));
                            }

                            if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin) != "")
                            {
                                tblDossiers.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin;
                                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossiers);

                                szChaine = szChaine + 
                                           " au " +
                                           ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosNomDossier), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(tblDossiers.vszDosRaisonSociale), 
                                                                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin));
                            }
                            break;
                    }
                }

                // Same choice as for billing groups. Any text built above gives "Dossier : …"
                // after trimming, and otherwise "Tous dossiers confondus" is written.
                if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
                {
                    szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                          "Dossier : " +
                                                          Strings.Trim(szChaine) + 
                                                          szSepArg;
                }
                else
                {
                    szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                          "Tous dossiers confondus" + 
                                                          szSepArg;
                }

                // Dossier archive status: 1 writes "Dossiers non archivés", 2 writes "Dossiers
                // archivés", and other values add nothing.
                if (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive != null)
                {
                    switch(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive)
                    {
                        case 1:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Dossiers non archivés" + 
                                                                  szSepArg;
                            break;

                        case 2:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Dossiers archivés" + 
                                                                  szSepArg;
                            break;
                    }
                }

                // Production or prospect status of the dossier. Only values 1, 2 and 4 write a
                // line. Value 3, any other value and null add nothing.
                if (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossierProductionProspectFrm != null)
                {
                    switch(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossierProductionProspectFrm)
                    {
                        case 1:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Dossiers en production" + 
                                                                  szSepArg;
                            break;

                        case 2:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Dossiers prospect" + 
                                                                  szSepArg;
                            break;

                        case 4:
                            szRenvFiltreSelectionDatasGenerales = szRenvFiltreSelectionDatasGenerales + 
                                                                  "Dossiers devis non validé" + 
                                                                  szSepArg;
                            break;
                    }
                }
            }

            // The returned string holds at least the entity line, and all segments end with
            // szSepArg.
            return szRenvFiltreSelectionDatasGenerales;
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        private string szRenvFiltreSelectionDatasMissions(ref ConstantsTypes.StruArg strArgArg,
                                                          ref StruFiltrePrcp01 strFiltrePrcp01Arg, 
                                                          string szSepArg)
        {
            // Describes the mission filters. Unlike the general block, no report flag gates
            // anything here. The mission code line is always present, either as a specific code or
            // range or as "Toutes missions confondues". The millésime, date, status and budget
            // type lines appear only when their filter is set.
            string szRenvFiltreSelectionDatasMissions;
            string szChaine;
            string szDatasFrm;

            TableMissionCode tblMissionCode;

            // One mission code record is reused for every lookup below. Its libellé is read right
            // after each lookup.
            tblMissionCode = new TableMissionCode();

            //------------------------
            //------------------------
            //Code mission
            szRenvFiltreSelectionDatasMissions = "";

            szChaine = "";

            // Code mission filter, using the usual convention: 2 for a single code, 3 for a range.
            // Null or any other value leaves szChaine empty and leads to the "all missions" line.
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission) != "")
                        {
                            tblMissionCode.vszMicCodeMission = strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission;
                            // The lookup fills vszMicLibelleMission, which is shown as "libellé /
                            // code". For example, code "M10" with libellé "Audit" gives "Audit /
                            // M10".
                            ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCode(strArgArg, tblMissionCode);

                            szChaine = szChaine + 
                                       ClassesDAO.CopyLibrary.szNullVide(tblMissionCode.vszMicLibelleMission) + 
                                       Strings.Space(1) +
                                       "/" +
                                       Strings.Space(1) +
                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission) +
                                       szSepArg;
                        }
                        break;

                    // Range of mission codes: each non-empty bound is looked up separately. For
                    // example, Deb "M10" and Fin "M20" give "du <libellé M10> / M10 au <libellé
                    // M20> / M20" once trimmed.
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb) != "")
                        {
                            tblMissionCode.vszMicCodeMission = strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb;
                            ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCode(strArgArg, tblMissionCode);

                            szChaine = szChaine + 
                                       " du " +
                                       ClassesDAO.CopyLibrary.szNullVide(tblMissionCode.vszMicLibelleMission) + 
                                       Strings.Space(1) +
                                       "/" +
                                       Strings.Space(1) +
                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb);
                        }

                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin) != "")
                        {
                            tblMissionCode.vszMicCodeMission = strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin;
                            ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCode(strArgArg, tblMissionCode);

                            szChaine = szChaine + 
                                       " au " +
                                       ClassesDAO.CopyLibrary.szNullVide(tblMissionCode.vszMicLibelleMission) + 
                                       Strings.Space(1) +
                                       "/" +
                                       Strings.Space(1) +
                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin) +
                                       szSepArg;
                        }
                        break;
                }
            }

            // The leading space left by " du " or " au " is trimmed before the "Mission : " label
            // is added. An empty szChaine selects the fallback line.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Mission : " +
                                                     Strings.Trim(szChaine) + 
                                                     szSepArg;
            }
            else
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Toutes missions confondues" + 
                                                     szSepArg;
            }


            //------------------------
            //------------------------
            //------------------------
            //Millesime
            szChaine = "";

            // The millésime values are shown as typed, with no lookup. Unlike the mission code,
            // there is no "all" line when nothing is selected: the section simply adds nothing.
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)
                {
                    // Single millésime: for example, "2023" gives "Millésime : 2023".
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm) != "")
                        {
                            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm);
                        }
                        break;

                    // Millésime range with optional bounds: "2020" to "2023" gives "Millésime : du
                    // 2020 au 2023". A missing bound drops its half.
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm) != "")
                        {
                            szChaine = szChaine + 
                                       " du " +
                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm);
                        }

                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm) != "")
                        {
                            szChaine = szChaine + 
                                       " au " +
                                       ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm);
                        }
                        break;
                }
            }

            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Millésime : " +
                                                     Strings.Trim(szChaine) + 
                                                     szSepArg;
            }

            //------------------------
            //------------------------
            //------------------------
            //Date de fin de mission
            szChaine = "";

            // End date filter: case 2 writes a "greater or equal" condition and case 3 an "equal"
            // condition. The date is only added when the chosen field is non-null.
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale) == false)
                        {
                            // The date text comes from Library.szRenvoieDatePourExportCoala, so
                            // its format follows that helper. The result reads "Date de fin de
                            // mission >= <date>".
                            szChaine = szChaine + 
                                       " >= " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale) +
                                       szSepArg;
                        }
                        break;

                    // Equality on the end date reads from a different field (vDateFinMissionEgale)
                    // than case 2. Changing one case does not affect the other.
                    case 3:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale) == false)
                        {
                            szChaine = szChaine +
                                       " = " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale) +
                                       szSepArg;
                        }
                        break;
                }
            }

            // There is no fallback text: with no end date condition, the section adds nothing.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Date de fin de mission " +
                                                     Strings.Trim(szChaine) + 
                                                     szSepArg;
            }


            //------------------------
            //------------------------
            //------------------------
            //Date de début de mission
            szChaine = "";

            // Start date filter mirrors the end date filter but with "less or equal" in case 2, so
            // it reads "Date de début de mission <= <date>". Case 3 gives "=".
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale) == false)
                        {
                            szChaine = szChaine + 
                                       " <= " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale) +
                                       szSepArg;
                        }
                        break;

                    case 3:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale) == false)
                        {
                            szChaine = szChaine + 
                                       " = " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale) +
                                       szSepArg;
                        }
                        break;
                }
            }

            // Only written when a start date condition was built above.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Date de début de mission " +
                                                     Strings.Trim(szChaine) + 
                                                     szSepArg;
            }

            //------------------------
            //------------------------
            //------------------------
            //Date de verrouillage de mission
            szChaine = "";

            // Lock date filter: case 2 may carry both bounds at once, with no separator between
            // them. For example, both set gives "<= <date1> >= <date2>". Case 3 is a single
            // equality.
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale) == false)
                        {
                            szChaine = szChaine + 
                                       " <= " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale);
                        }

                        // The second bound is appended after the first, so the "<=" part always
                        // comes before the ">=" part when both are present.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale) == false)
                        {
                            szChaine = szChaine + 
                                       " >= " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale);
                        }
                        break;

                    // Equality on the lock date, read from vDateVerrouillageMissEgale.
                    case 3:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull((Nullable<DateTime>)strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale) == false)
                        {
                            szChaine = szChaine + 
                                       " = " +
                                       ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale);
                        }
                        break;
                }
            }

            // Only written when at least one lock date condition was built.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                     "Date de verrouillage de mission " +
                                                     Strings.Trim(szChaine) + 
                                                     szSepArg;
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture != null)
            {
                // Closure status: 1 gives "Missions non clôturées", 2 gives "Missions clôturées",
                // and null or other values add nothing. The three status switches below follow the
                // same 1/2 pattern.
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture)
                {
                    case 1:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions non clôturées" + 
                                                             szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions clôturées" + 
                                                             szSepArg;
                        break;
                }
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou != null)
            {
                // Lock status line, independent of the lock date filter above. Both can appear.
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou)
                {
                    case 1:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions non verrouillées" + 
                                                             szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions verrouillées" + 
                                                             szSepArg;
                        break;
                }
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert != null)
            {
                // Transfer status: 1 gives not transferred, 2 gives transferred.
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert)
                {
                    case 1:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions non transférées" + 
                                                             szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions transférées" + 
                                                             szSepArg;
                        break;
                }
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation != null)
            {
                // Production or billing stage of the mission: 1 gives the "lettre de mission"
                // stage, 2 gives passed into production.
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation)
                {
                    case 1:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions 'lettre de mission'" + 
                                                             szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             "Missions passées en production" + 
                                                             szSepArg;
                        break;
                }
            }

            //------------------------
            //------------------------
            //------------------------
            szDatasFrm = "Type de gestion de gestion du budget des temps : ";

            // szDatasFrm is the shared prefix for the budget management type. Values 1 to 5 map to
            // Détaillé, Global, Sans, Non renseigné and Tous. Null or any other value adds no
            // line, so the prefix is never written alone.
            if (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
                {
                    case 1:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             szDatasFrm +
                                                             "Détaillé" + 
                                                             szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             szDatasFrm +
                                                             "Global" + 
                                                             szSepArg;
                        break;

                    case 3:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             szDatasFrm +
                                                             "Sans" + 
                                                             szSepArg;
                        break;

                    case 4:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             szDatasFrm +
                                                             "Non renseigné" + 
                                                             szSepArg;
                        break;

                    case 5:
                        szRenvFiltreSelectionDatasMissions = szRenvFiltreSelectionDatasMissions + 
                                                             szDatasFrm +
                                                             "Tous" + 
                                                             szSepArg;
                        break;
                }
            }

            // The returned text always contains at least the mission code line.
            return szRenvFiltreSelectionDatasMissions;
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        private string szRenvFiltreSelectionDatasCollabo(ref ConstantsTypes.StruArg strArgArg,
                                                         ref StruFiltrePrcp01 strFiltrePrcp01Arg, 
                                                         string szSepArg)
        {
            // Describes the collaborator filters held in strFiltreCollabos. There is no "all
            // collaborators" fallback, so the result is empty when neither a collaborator code nor
            // an archive status is set.
            string szRenvFiltreSelectionDatasCollabo;
            string szChaine;
            
            TableCollaborateurs tblCollaborateurs;

            // One collaborator record serves every lookup in this method. It is read right after
            // each lookup.
            tblCollaborateurs = new TableCollaborateurs();

            szRenvFiltreSelectionDatasCollabo = "";

            //------------------------
            //------------------------
            //------------------------
            szChaine = "";

            // The usual 2/3 convention applies: a single collaborator or a range. Null or other
            // values leave szChaine empty and no collaborator line is written.
            if (strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur) != "")
                        {
                            tblCollaborateurs.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur;
                            // The lookup fills vszColNomCollabo, which szRenvChaineWith2Chaines
                            // combines with the filter's code. The lookup result is not checked
                            // before use.
                            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, tblCollaborateurs);

                            szChaine = szChaine + 
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblCollaborateurs.vszColNomCollabo,
                                                                                   strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur) +
                                       szSepArg;
                        }
                        break;

                    // Range of collaborators with optional bounds, each bound looked up and
                    // prefixed " du " or " au ".
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb) != "")
                        {
                            tblCollaborateurs.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb;
                            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, tblCollaborateurs);

                            szChaine = szChaine + 
                                       " du " +
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblCollaborateurs.vszColNomCollabo,
                                                                                   strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb);
                        }

                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin) != "")
                        {
                            // This lookup replaces the record fields used for the start bound,
                            // after the start label has already been appended.
                            tblCollaborateurs.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin;
                            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, tblCollaborateurs);

                            szChaine = szChaine + 
                                       " au " +
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblCollaborateurs.vszColNomCollabo,
                                                                                   strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin) +
                                       szSepArg;
                        }
                        break;
                }
            }

            // The leading space from " du " or " au " is trimmed before "Collaborateur : " is
            // added.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasCollabo = szRenvFiltreSelectionDatasCollabo + 
                                                    "Collaborateur : " +
                                                    Strings.Trim(szChaine) + 
                                                    szSepArg;
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive != null)
            {
                // Collaborator archive status: 1 gives non archived, 2 gives archived, and
                // anything else adds nothing.
                switch(strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive)
                {
                    case 1:
                        szRenvFiltreSelectionDatasCollabo = szRenvFiltreSelectionDatasCollabo + 
                                                            "Collaborateurs non archivés" + 
                                                            szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasCollabo = szRenvFiltreSelectionDatasCollabo + 
                                                            "Collaborateurs archivés" + 
                                                            szSepArg;
                        break;
                }
            }

            // May be an empty string when no collaborator filter is active.
            return szRenvFiltreSelectionDatasCollabo;
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        private string szRenvFiltreSelectionDatasCollaboEE(ref ConstantsTypes.StruArg strArgArg,
                                                           ref StruFiltrePrcp01 strFiltrePrcp01Arg, 
                                                           string szSepArg)
        {
            // Same shape as the collaborator builder, but it reads the strWhEE filter fields and
            // supports only a single collaborator (value 2). Ranges and other values add no
            // collaborator line.
            string szRenvFiltreSelectionDatasCollaboEE;
            string szChaine;
            
            TableCollaborateurs tblCollaborateurs;

            // A fresh record that is only used for the single lookup below.
            tblCollaborateurs = new TableCollaborateurs();

            szRenvFiltreSelectionDatasCollaboEE = "";

            //------------------------
            //------------------------
            //------------------------
            szChaine = "";

            // Only case 2 is handled, so a selector set to any other value produces no
            // collaborator text.
            if (strFiltrePrcp01Arg.strWhEE.viGrpCollaboConcerneFrm != null)
            {
                switch(strFiltrePrcp01Arg.strWhEE.viGrpCollaboConcerneFrm)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strWhEE.vszCodeCollaborateurConcerneFrm) != "")
                        {
                            tblCollaborateurs.vszColCodeCollabo = strFiltrePrcp01Arg.strWhEE.vszCodeCollaborateurConcerneFrm;
                            // The name comes from the looked-up record and the code from strWhEE.
                            // Both are combined by szRenvChaineWith2Chaines, without a separator
                            // inside szChaine.
                            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, tblCollaborateurs);

                            szChaine = szChaine + 
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblCollaborateurs.vszColNomCollabo,
                                                                                   strFiltrePrcp01Arg.strWhEE.vszCodeCollaborateurConcerneFrm);
                        }
                        break;
                }
            }

            // Written only when a collaborator was selected and its code was non-empty.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasCollaboEE = szRenvFiltreSelectionDatasCollaboEE + 
                                                      "Collaborateur : " +
                                                      Strings.Trim(szChaine) + 
                                                      szSepArg;
            }

            //------------------------
            //------------------------
            //------------------------
            if (strFiltrePrcp01Arg.strWhEE.viGrpColArchiveConcerneFrm != null)
            {
                // Archive status for these collaborators uses the same 1/2 meaning as
                // viGrpColArchive, but read from strWhEE.
                switch(strFiltrePrcp01Arg.strWhEE.viGrpColArchiveConcerneFrm)
                {
                    case 1:
                        szRenvFiltreSelectionDatasCollaboEE = szRenvFiltreSelectionDatasCollaboEE + 
                                                              "Collaborateurs non archivés" + 
                                                              szSepArg;
                        break;

                    case 2:
                        szRenvFiltreSelectionDatasCollaboEE = szRenvFiltreSelectionDatasCollaboEE + 
                                                              "Collaborateurs archivés" + 
                                                              szSepArg;
                        break;
                }
            }

            // May be empty when strWhEE carries no collaborator selection.
            return szRenvFiltreSelectionDatasCollaboEE;
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        //++++++++++++++++++++++++++++++++++++++++++++++++++++
        private string szRenvFiltreSelectionDatasProduit(ref ConstantsTypes.StruArg strArgArg,
                                                         ref StruFiltrePrcp01 strFiltrePrcp01Arg, 
                                                         string szSepArg)
        {
            // Describes the product filter found in strFiltreDatasEntete: a single product (2) or
            // a range (3). There is no fallback line, so the result is empty when no product code
            // was chosen.
            string szRenvFiltreSelectionDatasProduit;
            string szChaine;

            TableProduits tblProduits;
            TableProduitTer tblProduitTer;
            TableProduitAutre tblProduitAutre;

            // The product lookup takes three record objects, so all three are created here. Only
            // tblProduits's libellé is read afterwards.
            tblProduits = new TableProduits();
            tblProduitTer = new TableProduitTer();
            tblProduitAutre = new TableProduitAutre();

            szRenvFiltreSelectionDatasProduit = "";

            //------------------------
            //------------------------
            //------------------------
            szChaine = "";

            // A null or unhandled selector leaves szChaine empty, and the method then returns an
            // empty string.
            if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpProduit != null)
            {
                switch(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpProduit)
                {
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit) != "")
                        {
                            tblProduits.vszPrdCodeProduit = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit;
                            // The lookup by code fills the product record, and the label combines
                            // vszPrdLibelleProduit with the code from the filter. For example,
                            // code "P1" with libellé "Conseil" is combined into one label by
                            // szRenvChaineWith2Chaines.
                            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithoutCategorie(strArgArg, tblProduits, tblProduitTer, tblProduitAutre);

                            szChaine = szChaine + 
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblProduits.vszPrdLibelleProduit,
                                                                                   strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit) +
                                       szSepArg;
                        }
                        break;

                    // Range of products with optional bounds. Each non-empty bound gets its own
                    // lookup and " du " or " au " prefix.
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb) != "")
                        {
                            tblProduits.vszPrdCodeProduit = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb;
                            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithoutCategorie(strArgArg, tblProduits, tblProduitTer, tblProduitAutre);

                            szChaine = szChaine +
                                       " du " + 
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblProduits.vszPrdLibelleProduit,
                                                                                   strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb);
                        }

                        if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin) != "")
                        {
                            // This lookup reuses the same three records and overwrites the start
                            // product's fields, after its label has been appended.
                            tblProduits.vszPrdCodeProduit = strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin;
                            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithoutCategorie(strArgArg, tblProduits, tblProduitTer, tblProduitAutre);

                            szChaine = szChaine + 
                                       " au " +
                                       ClassesDAO.Library.szRenvChaineWith2Chaines(tblProduits.vszPrdLibelleProduit,
                                                                                   strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin) +
                                       szSepArg;
                        }
                        break;
                }
            }

            // Trimming removes the leading space of " du " or " au " before the "Produit : " label
            // is added.
            if (ClassesDAO.CopyLibrary.szNullVide(szChaine) != "")
            {
                szRenvFiltreSelectionDatasProduit = szRenvFiltreSelectionDatasProduit + 
                                                    "Produit : " +
                                                    Strings.Trim(szChaine) + 
                                                    szSepArg;
            }

            // Returns either the product line or an empty string.
            return szRenvFiltreSelectionDatasProduit;
        }
    }
}
