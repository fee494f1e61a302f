/*
 * Builds the WHERE clause text and row-level helpers for a budget report over records carrying
 * pamEtat "R" or "C", all driven by one StruEtatBudget passed by reference.
 * szRenvClauseWhereTempBudgAct03Pam turns the user's filter groups (entity, dossier, archive
 * state, expert, manager, mission, vintage, product, collaborator archive state) plus a
 * state-dependent date, month and collaborator filter into one condition string.
 * CumulNbrHeuresFromTbtReportClot and bTestAjoutHeureDebFinFromTbtPam then work on the current
 * record in rcdTbaTbtOrg. The first adds or removes that record's minutes in a running total, and
 * the second reports whether the record's grouping keys differ from those stored in strRuptTbt01.
 * The same choice between pamCodeCollaboReport and pamCodeCollaboOrigine, keyed on szPamEtat and
 * szPamOrigData, appears in both the clause builder and the key check.
 */
using BillingDAO.Libraries;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        /// <summary>
        /// Returns the condition string only, with no leading WHERE keyword; callers must add it.
        /// The struct is passed by ref but only read here. Each filter is optional: a filter adds a
        /// condition only when its group selector matches a handled case and its value passes the
        /// bTesteIsNull or szNullVide test. The one exception is the pamEtat condition, which is
        /// always added.
        /// </summary>
        private string szRenvClauseWhereTempBudgAct03Pam(ref StruEtatBudget strEtatBudgetArg)
        {
            // Starts empty, and AjoutAndSqlWhereFrm is called on it before every appended
            // condition, including this first one, so that helper is what decides how each
            // condition joins the text already built.
            string szWhere = "";

            // pamEtat
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
            // This is the only unconditional condition. Its value comes from szPamEtat, which the
            // state switch near the end also reads, so the state written into the clause and the
            // date/collaborator columns chosen there always agree.
            szWhere = szWhere + "pamEtat = "
                      + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTbt01.szPamEtat, false); // e.g. "R"

            // grpCodeEntite
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)))
            {
                // The entity filter has no group selector; any value that passes bTesteIsNull is
                // matched exactly on grpCodeEntite.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere = szWhere + "grpCodeEntite = "
                          + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // If viGrpDossier is neither the single-code case nor the range case, no dossier
            // condition is added and all dossiers pass.
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                // Idem
                case (int)Constants.CstGpDossier3GpPrincipal.GpPrincipal_IDEM_CODE_DOSSIER:
                    // Single-code mode matches misCodeDossier exactly, and only when
                    // vszCodeDossier is set. If it is empty, this mode filters nothing.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "misCodeDossier = "
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                // Tous les dossiers compris entre
                case (int)Constants.CstGpDossier3GpPrincipal.GpPrincipal_PLUSIEURS:
                    // The two range bounds are tested on their own, so a range can be open-ended.
                    // For example, with only vszCodeDossierDeb set, just the ">=" condition is
                    // added and every dossier from that code upward is kept. With neither bound
                    // set, nothing is added.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        // Strings.Space(1) gives a single space, so the result is spaced the same
                        // way as the "= " literals used for exact matches.
                        szWhere = szWhere + "misCodeDossier >=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "misCodeDossier <=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // The archive switch runs only when bTesteIsNull reports the selector as set. Any
            // selector value other than the two handled ones falls to default and adds nothing,
            // which keeps both current and archived dossiers.
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)))
            {
                switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                {
                    // Dossiers en cours
                    case (int)Constants.CstGrGpDosArchive4GpDos.GpDosArchive_CHOISIR_DOSSIER_EN_COURS:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        // IsNull(dosArchive, 0) makes a NULL flag count as 0, so dossiers with no
                        // archive value are treated as current and are left out of the archived
                        // branch below.
                        szWhere = szWhere + "IsNull(dosArchive, 0)" + Strings.Space(1) + "="
                                  + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    // Dossiers archivés
                    case (int)Constants.CstGrGpDosArchive4GpDos.GpDosArchive_CHOISIR_DOSSIER_ARCHIVE:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        // This is the complement of the current-dossier test: any non-zero
                        // dosArchive, after NULL has been mapped to 0, counts as archived.
                        szWhere = szWhere + "IsNull(dosArchive, 0)" + Strings.Space(1) + "<>"
                                  + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    default:
                        break;
                }
            }

            // The expert filter uses a different test from the grouped filters: the value is
            // passed through szNullVide and kept only when the result is not the empty string.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere += ("codeExpertComptableSignataire = ") + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }

            // The manager filter uses the same szNullVide test as the expert filter and is matched
            // exactly on dosResponsableDossier.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere += ("dosResponsableDossier = ") + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
            }

            // The mission code filter follows the dossier pattern: exact match on micCodeMission
            // in single mode, independent lower and upper bounds in range mode, and nothing for
            // any other selector value.
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
            {
                // Idem
                case (int)Constants.CstGpMis5GpPrincipal.GpPrincipal_IDEM_CODE_MISSION:
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micCodeMission = "
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                    }
                    break;
                // Tous missions comprises entre
                case (int)Constants.CstGpMis5GpPrincipal.GpPrincipal_PLUSIEURS:
                    // The mission range bounds are applied one by one, so a missing end bound
                    // leaves the range open at that end.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micCodeMission >=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micCodeMission <=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                    }
                    break;
            }

            // The mission label is filtered with a separate selector from the mission code. Both
            // can apply together, and their conditions are combined in the same string.
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
            {
                // Idem missions
                case (int)Constants.CstGplibelle6GpPrincipal.GpPrincipal_IDEM_MISSION:
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micLibelleMission = "
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
                    }
                    break;
                // Tous les libellés missions
                case (int)Constants.CstGplibelle6GpPrincipal.GpPrincipal_PLUSIEURS:
                    // The label bounds compare micLibelleMission, so the range follows the SQL
                    // ordering of the label text rather than of mission codes.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micLibelleMission >=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "micLibelleMission <=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
                    }
                    break;
            }

            // The vintage filter works on misCodeMillesime, with the same exact-match and
            // open-ended range rules as the code filters above.
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
            {
                // Idem account year
                case (int)Constants.CstGpMis8GpPrincipal.GpPrincipal_IDEM_MILLESIME:
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "misCodeMillesime = "
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                    }
                    break;
                // Toutes les millésimes compris entre
                case (int)Constants.CstGpMis8GpPrincipal.GpPrincipal_PLUSIEURS:
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "misCodeMillesime >=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "misCodeMillesime <=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                    }
                    break;
            }

            // The product selector is read from strFiltreDatasEntete, not from strFiltreMissions,
            // even though it uses the same exact-or-range layout.
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit)
            {
                // Idem product
                case (int)Constants.CstPrd11GpPrincipal.GpPrincipal_IDEM_PRODUIT:
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "prdCodeProduit = "
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
                    }
                    break;
                // Tous les produits compris entre
                case (int)Constants.CstPrd11GpPrincipal.GpPrincipal_PLUSIEURS:
                    // Either product bound may be absent. With both set, the two conditions
                    // together form an inclusive range on prdCodeProduit.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "prdCodeProduit >=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "prdCodeProduit <=" + Strings.Space(1)
                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
                    }
                    break;
            }

            // Same structure as the dossier archive filter, but applied to collaborators through
            // colEstBloque. Unhandled selector values add no condition.
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)))
            {
                switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
                {
                    // Collabos en cours
                    case (int)Constants.CstGrArch23GpPrincipal.GpPrincipal_CHOISIR_COLLABO_EN_COURS:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        // NULL colEstBloque is mapped to 0, so collaborators with no blocked flag
                        // are counted as current.
                        szWhere = szWhere + "IsNull(colEstBloque, 0)" + Strings.Space(1) + "="
                                  + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    // Collabos archivés
                    case (int)Constants.CstGrArch23GpPrincipal.GpPrincipal_CHOISIR_COLLABO_DES_ARCHIVES:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        // Non-zero colEstBloque, after NULL has been mapped to 0, selects the
                        // archived collaborators.
                        szWhere = szWhere + "IsNull(colEstBloque, 0)" + Strings.Space(1) + "<>"
                                  + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    default:
                        break;
                }
            }

            // Picks which date column and which collaborator column the period and collaborator
            // filters use. If szPamEtat is neither "R" nor "C", no date, month or collaborator
            // condition is added at all, even though pamEtat is still filtered on that value.
            switch (strEtatBudgetArg.strRuptTbt01.szPamEtat)
            {
                // PR
                case "R":
                    // For state "R", szPamOrigData selects the columns. Any value other than the
                    // two handled ones adds no period or collaborator condition.
                    switch (strEtatBudgetArg.strRuptTbt01.szPamOrigData)
                    {
                        // report sur le mois
                        case "PAM_SUR_LE_MOIS":
                            // In PAM_SUR_LE_MOIS mode the period applies to pamDateReport. Each
                            // date bound is optional, so the range can be open at either end.
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamDateReport >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                            }
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamDateReport <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                            }
                            // The month condition is added whenever this branch runs, even with no
                            // dates set. For example, with vDateDebut and vDateFin spanning a
                            // whole year and vlMois 3, only rows whose pamDateReport falls in
                            // March of that range are kept.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                            szWhere = szWhere + "Month(pamDateReport) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
                            // The collaborator filter uses the same exact or range selector as the
                            // other groups, but here it is matched on the report collaborator
                            // column.
                            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
                            {
                                // Idem collaborateur
                                case (int)Constants.CstGGPPGrCol21.GpPrincipal_IDEM_COLLABORATEUR:
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        // In PAM_SUR_LE_MOIS mode the chosen collaborator is
                                        // matched against pamCodeCollaboReport, which is the same
                                        // column bTestAjoutHeureDebFinFromTbtPam reads for this
                                        // mode.
                                        szWhere = szWhere + "pamCodeCollaboReport = "
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                                    }
                                    break;
                                // Tous les collaborateurs compris entre
                                case (int)Constants.CstGGPPGrCol21.GpPrincipal_PLUSIEURS:
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        szWhere = szWhere + "pamCodeCollaboReport >=" + Strings.Space(1)
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                                    }
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        szWhere = szWhere + "pamCodeCollaboReport <=" + Strings.Space(1)
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                                    }
                                    break;
                            }
                            break;
                        // report du mois
                        case "PAM_DU_MOIS":
                            // In PAM_DU_MOIS mode the period and month conditions apply to pamDate
                            // instead of pamDateReport.
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                            }
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                            }
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                            // As in the other mode, the month condition is always added here and
                            // narrows any date range to the month held in vlMois.
                            szWhere = szWhere + "Month(pamDate) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
                            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
                            {
                                // Idem collaborateur
                                case (int)Constants.CstGGPPGrCol21.GpPrincipal_IDEM_COLLABORATEUR:
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        // In PAM_DU_MOIS mode the collaborator is matched on
                                        // pamCodeCollaboOrigine.
                                        szWhere = szWhere + "pamCodeCollaboOrigine = "
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                                    }
                                    break;
                                // Tous les collaborateurs compris entre
                                case (int)Constants.CstGGPPGrCol21.GpPrincipal_PLUSIEURS:
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        szWhere = szWhere + "pamCodeCollaboOrigine >=" + Strings.Space(1)
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                                    }
                                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin)))
                                    {
                                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                        szWhere = szWhere + "pamCodeCollaboOrigine <=" + Strings.Space(1)
                                                  + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                // PC
                case "C":
                    // State "C" uses pamDate with the same optional bounds and always adds a month
                    // condition, with no sub-mode on szPamOrigData.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "pamDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                    }
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                        szWhere = szWhere + "pamDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                    }
                    // The month comes from vlMois and is formatted through szRenvNbreSQLInteger,
                    // as in the "R" branches.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                    szWhere = szWhere + "Month(pamDate) = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.vlMois, false);
                    // For state "C" the collaborator is always matched on pamCodeCollaboOrigine,
                    // the same column the key check reads for "C".
                    switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
                    {
                        // Idem collaborateur
                        case (int)Constants.CstGGPPGrCol21.GpPrincipal_IDEM_COLLABORATEUR:
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamCodeCollaboOrigine = "
                                          + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                            }
                            break;
                        // The collaborator range bounds are independent here too, so one bound
                        // alone gives an open-ended range.
                        case (int)Constants.CstGGPPGrCol21.GpPrincipal_PLUSIEURS:
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamCodeCollaboOrigine >=" + Strings.Space(1)
                                          + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                            }
                            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin)))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                                szWhere = szWhere + "pamCodeCollaboOrigine <=" + Strings.Space(1)
                                          + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                            }
                            break;
                    }
                    break;
            }

            // The string may end up holding only the pamEtat condition when no other filter is
            // set.
            return szWhere;
        }

        /// <summary>
        /// Adds or subtracts the current record's pamNombreMinutes in the running total vlNbMinTot,
        /// depending on bAjouterTbtBua. For example, with a total of 120 and a record of 45
        /// minutes, the total becomes 165 when adding and 75 when not. The column is read through
        /// vlNullValueDbADODB, and both operands go through lNullZero before the arithmetic.
        /// </summary>
        private void CumulNbrHeuresFromTbtReportClot(ref StruEtatBudget strEtatBudgetArg)
        {
            // The flag must be set before this call, since it alone decides the sign with which
            // this record enters the total.
            if (strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua)
            {
                // The result is written back into the struct passed by reference, so the caller
                // sees the new total.
                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot)
                                                            + ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                                                strEtatBudgetArg.rcdTbaTbtOrg, "pamNombreMinutes"));
            }
            else
            {
                // Subtraction can take the total below zero if more minutes are removed than were
                // added; nothing here bounds it.
                strEtatBudgetArg.strRuptTbt01.vlNbMinTot = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNbMinTot)
                                                            - ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                                                                strEtatBudgetArg.rcdTbaTbtOrg, "pamNombreMinutes"));
            }
        }

        /// <summary>
        /// Returns true when any grouping key of the current record in rcdTbaTbtOrg differs from
        /// the matching key stored in strRuptTbt01. The keys are entity, group, dossier, mission,
        /// vintage, collaborator and product. All comparisons run without an early return, and
        /// AffCpteurRemplirTbt is called every time, whatever the result.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromTbtPam(ref StruEtatBudget strEtatBudgetArg)
        {
            // Starts false and is only ever set to true below, so one differing key is enough to
            // make the result true.
            bool bFLTestAjoutHeureDebFin = false;

            // Both sides of each key comparison go through szNullVide, so a stored key and a
            // column value are compared after the same normalization.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite")))
            {
                bFLTestAjoutHeureDebFin = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe")))
            {
                bFLTestAjoutHeureDebFin = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier")))
            {
                bFLTestAjoutHeureDebFin = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission")))
            {
                bFLTestAjoutHeureDebFin = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime")))
            {
                bFLTestAjoutHeureDebFin = true;
            }
            // Left unassigned here and given a value on every branch of the switch below, so it is
            // definitely assigned before the comparison that follows.
            string szCodeCollabo;
            // Chooses the same collaborator column that szRenvClauseWhereTempBudgAct03Pam filtered
            // on for this state and mode, so the key check follows the collaborator the rows were
            // selected by.
            switch (strEtatBudgetArg.strRuptTbt01.szPamEtat)
            {
                case "R":
                    switch (strEtatBudgetArg.strRuptTbt01.szPamOrigData)
                    {
                        // report sur le mois
                        case "PAM_SUR_LE_MOIS":
                            // In PAM_SUR_LE_MOIS mode the report collaborator is the key.
                            szCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboReport");
                            break;
                        // report du mois
                        case "PAM_DU_MOIS":
                            szCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboOrigine");
                            break;
                        default:
                            // An unhandled szPamOrigData gives a null code. After szNullVide it is
                            // compared like any other value, so a non-empty stored collaborator
                            // key then counts as a change.
                            szCodeCollabo = null;
                            break;
                    }
                    break;
                case "C":
                    // State "C" always uses the original collaborator column.
                    szCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "pamCodeCollaboOrigine");
                    break;
                default:
                    szCodeCollabo = null;
                    break;
            }
            
            // This comparison runs before bTesterPlanningDetailleOneCollabo gets szCodeCollabo by
            // ref, so anything that call does to the variable cannot affect the collaborator
            // check.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo))
            {
                bFLTestAjoutHeureDebFin = true;
            }

            // Stays null unless bExec becomes true, so the product read depends on the planning
            // test.
            string szCodeProduit = null;
            bool bExec = false;
            // When no activity is waiting to be planned, the product is always read from the
            // record.
            if (!strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier)
            {
                bExec = true;
            }
            else
            {
                // Otherwise the product is read only if bTesterPlanningDetailleOneCollabo returns
                // true for the report's date range and month. vlMois is passed through lNullZero
                // before the call.
                bExec = this.bTesterPlanningDetailleOneCollabo(ref strEtatBudgetArg.strArg, strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                    strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois), ref szCodeCollabo
                    );
            }

            // If bExec is false, szCodeProduit stays null and the comparison below sets the flag
            // whenever the stored product key is not empty after szNullVide.
            if (bExec)
            {
                szCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");

            }

            // The product key is compared last, using the same szNullVide normalization as the
            // other keys.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(szCodeProduit))
            {
                bFLTestAjoutHeureDebFin = true;
            }

            // Called before returning, whether or not a key changed, and gets the whole struct by
            // ref, so any counter update it makes happens on every record that passes through
            // here.
            this.AffCpteurRemplirTbt(ref strEtatBudgetArg);

            // A true result only says that at least one key differs; it does not say which one.
            return bFLTestAjoutHeureDebFin;
        }
    }
}
