/*
 * Produces the staff mission-expense report over production rows of category FM or KM, either as a
 * print file built from .ps templates or as records in the TempFraisMission table.
 * OpenRecordSetFraisMissionSite builds one SELECT from joined production, mission, category,
 * product, dossier and staff tables, with a WHERE clause assembled from the filter structure and
 * an ORDER BY that starts with staff and dossier. ImprimerFraisMissionSite then walks that
 * recordset once in control-break style, keeping three running subtotals (dossier, staff member,
 * grand total) plus break and header flags. All of this state, including the recordset cursor,
 * lives in the StruTempsDuSite structure that every method receives by ref. The three public entry
 * points each fill that structure, choose the output mode and call ImpressionFraisMissionSite,
 * which opens the base, prepares the output, runs the walk and closes everything.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    public class TempsDuSite05
    {
        /// <summary>
        /// Shared argument object. It is handed to every StruTempsDuSite built here, and the entry
        /// points read the connection data, the main filter structure and strArg from it.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to every helper library used in this class: the SQL builders, the recordset
        /// readers and writers, the lookups, the template writer and the other report classes.
        /// Nearly every step below goes through it.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores both dependencies exactly as given. The per-run state is not kept on the
        /// instance; each entry point builds a fresh StruTempsDuSite, so one instance can serve
        /// several runs in turn.
        /// </summary>
        public TempsDuSite05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Looks up the staff member's kilometre cost price as of the end date of the period,
        /// stores it in lfTauxKmCollabo, and returns the printable label. Zero is reset first, so a
        /// failed lookup reads as unknown rather than keeping the previous staff member's rate.
        /// </summary>
        string szRechLibelleTauxKilometriqueCollabo(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            string szLibelleTauxKilometriqueRenv;
            // Fresh table objects on every call. The lookups below fill them and their fields are
            // read afterwards, so nothing found for the previous staff member can leak into this
            // one.
            TableHistoCollaborateur tabHistoCollaborateur = new TableHistoCollaborateur();
            TableCollaborateurs tabCollaborateurs = new TableCollaborateurs();
            TableHistoPuissFiscaleVehic tabHistoPuissFiscaleVehic = new TableHistoPuissFiscaleVehic();
            TableDossiers tabDossiers = new TableDossiers();
            TableProduits tabProduits = new TableProduits();

            strTempsDuSiteArg.lfTauxKmCollabo = 0;
            // The staff code is read from the recordset's current row, so this method must run
            // while the cursor sits on the row that opens the staff member's block.
            // ImprimerEntetesFraisMissionSite calls it at exactly that moment.
            tabCollaborateurs.vszColCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo");
            // Finds the staff member's history entry valid at the period end date vDateFin. Both
            // the rate tested just below and the product number used in the fallback branch are
            // read from tabHistoCollaborateur after this call.
            ClassesDAO.RechEnregTables.bRechEnregTableHistoCollaborateur(strTempsDuSiteArg.strArg, tabHistoCollaborateur, tabCollaborateurs, strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            // The rate on the staff member's history wins when it is non-zero. Otherwise the rate
            // comes from the fiscal-power history, found through the dossier in codeEntiteColl003,
            // the history product and the end date.
            if (ClassesDAO.CopyLibrary.lfNullZero(tabHistoCollaborateur.vlfHcoPrixRevientKilometrique) != 0)
            {
                strTempsDuSiteArg.lfTauxKmCollabo = ClassesDAO.CopyLibrary.lfNullZero(tabHistoCollaborateur.vlfHcoPrixRevientKilometrique);
            }
            else
            {
                tabDossiers.vszDosCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "codeEntiteColl003");
                // Resolves the dossier code into tabDossiers. The fiscal-power lookup below
                // receives that table object together with the product and the end date.
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tabDossiers);

                // The only field set on tabProduits is the product record number taken from the
                // staff history, so the fallback depends on the history lookup above having found
                // an entry.
                tabProduits.vlPrdNoEnreg = tabHistoCollaborateur.vlHcoNoEnregPrd;
                ClassesDAO.RechEnregTables.bRechEnregTableHistoPuissFiscaleVehicWithDateAndNoEnregDosPrd(strTempsDuSiteArg.strArg, tabHistoPuissFiscaleVehic, tabDossiers, tabProduits, strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                // When this second lookup finds nothing, the rate ends up as 0 through lfNullZero,
                // and the label built below then reads as unknown rather than showing a zero
                // amount.
                strTempsDuSiteArg.lfTauxKmCollabo = ClassesDAO.CopyLibrary.lfNullZero(tabHistoPuissFiscaleVehic.vlfHpfPrixRevientKilometrique);
            }

            // The fixed French prefix of the label. Either the word for unknown or the formatted
            // amount is appended to it below.
            szLibelleTauxKilometriqueRenv = "Taux kilométrique : ";
            // A zero rate, found or not, prints as "inconnu" instead of a zero amount.
            if (ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.lfTauxKmCollabo) == 0)
            {
                szLibelleTauxKilometriqueRenv += "inconnu";
            }
            else
            {
                // The precision comes from lRenvNbreDecimalesForMonnaieTauxKM, not from
                // strDecimalisation.lNbreDecimalesForMonnaie, which the other amounts of this
                // report use. A kilometre rate can therefore carry more decimals than a money
                // column.
                szLibelleTauxKilometriqueRenv += ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.lfTauxKmCollabo, true, true, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTauxKM(), null);
            }
            // The label goes back to ImprimerEntetesFraisMissionSite, which prints it in slot 2 of
            // the staff header. lfTauxKmCollabo stays on the structure and is written into every
            // temporary-table record of this staff member.
            return szLibelleTauxKilometriqueRenv;
        }

        /// <summary>
        /// Builds the WHERE clause from the filter structure. Every helper and AjoutAndSqlWhereFrm
        /// put "And" between conditions, so conditions can be added in any order and an empty
        /// filter adds nothing.
        /// </summary>
        string szRenvQryWhereFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            string szChampArg;
            // Starts empty, but the category condition added near the end is unconditional, so the
            // returned clause always holds at least that test.
            string szSqlWhereRenv = "";

            // Each helper call gets the clause built so far and returns it extended, and the
            // assignment replaces the running string. Dropping the assignment on any line would
            // silently discard every condition added before it.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldDateClauseWhere(szSqlWhereRenv, "Dos01.dosDateCloture", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002, "=", true, true);
            // The expert filter tests Col02, the signing accountant of the dossier. The staff
            // filters further down test Col01, the staff member who booked the row.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Col02.colCodeCollabo", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, "=", true, true);
            // The dossier-level filters test Dos01, which is left-joined. A production row whose
            // mission has no dossier has nulls there, so under SQL comparison rules it fails any
            // of these equality tests once the filter is set.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosResponsableDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, "=", true, true);
            // Mission-level filters test Mis01, the inner-joined mission view, so every remaining
            // row has a mission to compare.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Mis01.misResponsableMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Mis01.misCollaborateurMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, "=", true, true);
            // The entity filter tests the mission's grpCodeEntite. The same field
            // vszCodeEntite1Frm also names the entity in the print header written by
            // ImprimerDebutDocumentFraisMissionSite.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Mis01.grpCodeEntite", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, "=", true, true);

            // Each descriptive dossier field below is passed with the "=" operator, so these
            // filters match whole values only, not parts of a name or code.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosGroupeDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosFormeJuridique", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosApe", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszApe, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosStatutFiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszStatutFiscal, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosRegimeFiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszRegimeFiscal, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosVille", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszVilleDossier, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosCodePostal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodePostalDossier, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosInterlocuteurClientDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszInterlocuteurDossier01, "=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSqlWhereRenv, "Dos01.dosResponsableEntrepriseDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszResponsableEntreprise, "=", true, true);

            // In these radio groups, 2 selects a single code and 3 selects a range, with each
            // bound optional. Any other value adds no condition.
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi != null)
            {
                // The group value is converted only after the null test, so an unset group adds no
                // condition at all.
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi))
                {
                    case 2:
                        // A null single code skips the condition, so selecting case 2 without
                        // entering a code leaves the staff member unfiltered.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // Range bounds compare codes as strings, not numbers. With bounds A10
                            // and A20, the code A100 falls inside the range because it sorts
                            // between them, while A3 falls outside.
                            szSqlWhereRenv = szSqlWhereRenv + "Col01.colCodeCollabo >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                        }
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Col01.colCodeCollabo <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                        }
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // The billing group filter tests grpCodeGroupe on the mission view. It
                            // follows the same case 2 and case 3 rules as the staff filter above.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.grpCodeGroupe >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.grpCodeGroupe <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // The dossier filter tests the mission's misCodeDossier, the same
                            // column the ORDER BY and the dossier break test use, so a filtered
                            // range keeps whole dossier groups.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                        }
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                }
            }

            // In these status groups, 1 keeps rows where the flag is false or null and 2 keeps
            // rows where it is true. Any other value adds no condition.
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutGroupeArchive != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutGroupeArchive))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.grpArchive, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }
            }

            // The period is inclusive at both ends. Either bound may be missing.
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldDateClauseWhere(szSqlWhereRenv, "Pro01.proDate", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ">=", true, true);
            szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldDateClauseWhere(szSqlWhereRenv, "Pro01.proDate", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, "<=", true, true);

            // szChampArg is reused for several columns in turn. Each block sets it right before
            // use, because the next block would otherwise read the column left by the previous
            // one.
            szChampArg = "Pro01.proPrixVenteTotal";
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpMontantVenteLigProd != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpMontantVenteLigProd))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        // Case 1 keeps rows whose selling total is 0 or null, and case 2 keeps
                        // rows with a non-zero total. A row with a null proPrixVenteTotal
                        // therefore appears only under case 1.
                        szSqlWhereRenv = szSqlWhereRenv + "(" + szChampArg + " = 0 Or " + szChampArg + " Is Null)";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "(" + szChampArg + " <> 0 And " + szChampArg + " Is Not Null)";
                        break;
                }
            }

            // The non-billable flag of the production line. Value 1 keeps lines where it is false
            // or null, value 2 lines where it is true.
            szChampArg = "Pro01.proLigneNonFacturable";
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        // The condition is built in two appends: first the IsNull prefix with the
                        // equals sign, then the integer that iRenvIntegerWithBoolean gives for
                        // false.
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(" + szChampArg + ", 0) = ";
                        szSqlWhereRenv = szSqlWhereRenv + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(" + szChampArg + ", 0) = ";
                        szSqlWhereRenv = szSqlWhereRenv + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }
            }
            // The already-invoiced flag of the production line. Its two cases follow the same
            // pattern as the non-billable flag above.
            szChampArg = "Pro01.proLigneFacturee";
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(" + szChampArg + ", 0) = ";
                        szSqlWhereRenv = szSqlWhereRenv + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(" + szChampArg + ", 0) = ";
                        szSqlWhereRenv = szSqlWhereRenv + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }
            }

            // The production filters from ElementsFacturation01 are added as returned, only when
            // non-empty. They are expected to use the Pro01 alias.
            string szWhereArg = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProLfa(ref strTempsDuSiteArg.strFiltrePrcp01, "Pro01");
            if (ClassesDAO.CopyLibrary.szNullVide(szWhereArg) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                szSqlWhereRenv = szSqlWhereRenv + szWhereArg;
            }

            // A second filter from the same helper, built on the same Pro01 alias and added under
            // the same rule: only when the returned text is non-empty.
            szWhereArg = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProRepriseAN(ref strTempsDuSiteArg.strFiltrePrcp01, "Pro01");
            if (ClassesDAO.CopyLibrary.szNullVide(szWhereArg) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                szSqlWhereRenv = szSqlWhereRenv + szWhereArg;
            }

            // proNoEnregLfa is tested for 0 or null in case 1 and for a set value in case 2, with
            // the same pattern as the selling-total test above.
            szChampArg = "Pro01.proNoEnregLfa";
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "(" + szChampArg + " = 0 Or " + szChampArg + " Is Null)";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "(" + szChampArg + " <> 0 And " + szChampArg + " Is Not Null)";
                        break;
                }
            }

            // This condition is always present. It limits the report to mission expenses (FM) and
            // mileage (KM), which are the only categories the totals handle.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
            szSqlWhereRenv = szSqlWhereRenv + " Caf01.cafCodeCategorie In ('FM', 'KM') ";

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
                {
                    case 1:
                        // The dossier archive test goes through szAjoutFieldBooleanClauseWhere
                        // rather than an IsNull expression, so how a null dosArchive is handled is
                        // decided by that helper.
                        szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhereRenv, "Dos01.dosArchive", false, "=", true);
                        break;
                    case 2:
                        szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhereRenv, "Dos01.dosArchive", true, "=", true);
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))
                {
                    case 1:
                        // This group tests colEstBloque on Col01. Col01 is left-joined, so a row
                        // without a staff member has a null there.
                        szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhereRenv, "Col01.colEstBloque", false, "=", true);
                        break;
                    case 2:
                        szSqlWhereRenv = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhereRenv, "Col01.colEstBloque", true, "=", true);
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // The vintage filter on misCodeMillesime follows the same single-code
                            // and range rules as the staff and dossier groups, comparing strings.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeMillesime >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                        }
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misCodeMillesime <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                        }
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        // misVerrouillee is compared with the literal integers 0 and 1, not
                        // through iRenvIntegerWithBoolean as the archive tests are. IsNull makes a
                        // null lock flag count as 0.
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misVerrouillee, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misVerrouillee, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        // misCloture is compared with 0 and 1 written directly into the SQL text.
                        // A null closure flag counts as 0 through IsNull.
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misCloture, 0) = 0";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misCloture, 0) = 1";
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert))
                {
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        // Same pattern for the transfer flag misTransferee: 1 keeps untransferred
                        // or null rows, 2 keeps transferred rows.
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misTransferee, 0) = 0";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                        szSqlWhereRenv = szSqlWhereRenv + "IsNull(Mis01.misTransferee, 0) = 1";
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateFinMission))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // For the end date, case 2 keeps missions ending on or after the given
                            // date and case 3 keeps missions ending exactly on it. A null date
                            // adds nothing.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misDateFin >=" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionSupEgale, true, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misDateFin =" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateFinMissionEgale, true, false);
                        }
                        break;
                }
            }

            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateDebutMission))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // For the start date, case 2 is an upper bound (on or before), the
                            // opposite direction from the end-date group above.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misDateDebut <=" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionInfEgale, true, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.misDateDebut =" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateDebutMissionEgale, true, false);
                        }
                        break;
                }
            }

            // Case 2 can apply an upper and a lower bound together. Case 3 compares for equality.
            if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission != null)
            {
                switch (Convert.ToInt32(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpDateVerrouillageMission))
                {
                    case 2:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            // When both dates are set, the result is a closed interval that holds
                            // when the SupEgale date is not after the InfEgale date. If SupEgale
                            // is later, no mission can match.
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.miaDateVerrouillageMission <=" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissInfEgale, true, false);
                        }
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.miaDateVerrouillageMission >=" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissSupEgale, true, false);
                        }
                        break;
                    case 3:
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSqlWhereRenv);
                            szSqlWhereRenv = szSqlWhereRenv + "Mis01.miaDateVerrouillageMission =" + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vDateVerrouillageMissEgale, true, false);
                        }
                        break;
                }
            }
            // Returned without the WHERE keyword. OpenRecordSetFraisMissionSite adds it in front.
            return szSqlWhereRenv;
        }

        /// <summary>
        /// The sort order must open with staff code and then dossier code. The break tests compare
        /// only these two keys, so any other leading sort order would split one group into several
        /// subtotals.
        /// </summary>
        string szRenvOrderByFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // After the two break keys, date, category and product fix the order of the rows
            // inside a dossier group. That is the order in which detail lines are printed and in
            // which tfmNoEnreg numbers them in the temporary table.
            return " Order by Col01.colCodeCollabo, Mis01.misCodeDossier, "
                + "Pro01.proDate, Caf01.cafCodeCategorie, Prd01.prdCodeProduit";
        }

        /// <summary>
        /// The inner joins drop production rows that have no mission, category or product. The
        /// dossier and staff joins are left joins, so rows without a staff member still appear,
        /// with empty staff fields.
        /// </summary>
        void OpenRecordSetFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Every column later read through vszNullValueDbADODB and the other readers must
            // appear in this list under the same name or alias. Renaming a column here means
            // renaming every read of it.
            string szSqlSelect = "Select Mis01.grpCodeEntite, Mis01.grpCodeGroupe, Mis01.misCodeDossier, ";
            szSqlSelect += "Mis01.micCodeMission, Mis01.misCodeMillesime, Pro01.proDate, ";
            szSqlSelect += "Pro01.proLieu, Pro01.proNombre, Pro01.proPrixRevientTotal, Pro01.proMontantTVA_FM, ";
            szSqlSelect += "Pro01.proPrixVenteTotal, Pro01.proJustificatifFM, ";
            szSqlSelect += "Pro01.proNoEnreg, Pro01.proNoEnregProTP, ";
            szSqlSelect += "Pro01.proLibelle, Prd01.prdCodeProduit, Prd01.prdLibelleProduit, ";
            szSqlSelect += "Caf01.cafNoEnreg, Caf01.cafCodeCategorie, Caf01.cafLibelleCategorie, ";
            szSqlSelect += "Dos01.dosNomDossier, Dos01.dosRaisonSociale, ";
            szSqlSelect += "Mis01.micLibelleMission, Col01.colNomCollabo, Pro01.proRepriseAN, ";
            // Dos03 is the dossier linked to the mission's group. Its name, aliased here, is
            // stored as tfmLibelleEntite.
            szSqlSelect += "Dos03.dosNomDossier As dosNomDossierEntite, ";
            // codeEntiteColl003 is the dossier attached to the staff member. The kilometre rate
            // fallback reads it.
            szSqlSelect += "Col01.colCodeCollabo, Dos02.dosCodeDossier As codeEntiteColl003, ";
            // The alias codeExpertComptableSignataire is selected for the output. The expert
            // filter in the WHERE clause tests Col02.colCodeCollabo directly.
            szSqlSelect += "Col02.colCodeCollabo As codeExpertComptableSignataire ";
            szSqlSelect += "FROM Production As Pro01 ";
            szSqlSelect += "Inner JOIN viewMissions02 As Mis01 ON (Mis01.misNoEnreg = Pro01.proNoEnregMis) ";
            szSqlSelect += "Inner JOIN CategorieFamille As Caf01 ON (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) ";
            szSqlSelect += "Inner JOIN viewProduits01 As Prd01 ON (Prd01.prdNoEnreg = Pro01.proNoEnregPrd) ";
            // The Dossiers table appears three times under separate aliases: Dos01 is the
            // mission's dossier, Dos03 the group's dossier and Dos02 the staff member's dossier.
            szSqlSelect += "Left JOIN Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";
            szSqlSelect += "Left JOIN Dossiers As Dos03 On (Dos03.dosNoEnreg = Mis01.grpNoEnregDos) ";
            szSqlSelect += "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol) ";
            szSqlSelect += "Left JOIN Dossiers As Dos02 On (Dos02.dosNoEnreg = Col01.colNoEnregDos) ";
            szSqlSelect += "Left JOIN DossierSuppl As Dop01 On (Dop01.dopNoEnregDos = Mis01.misNoEnregDos) ";
            // DossierSuppl links the mission's dossier to its signing accountant, which is Col02.
            // The final condition has no trailing space, but the WHERE and ORDER BY texts added
            // after it each start with one.
            szSqlSelect += "Left JOIN Collaborateurs As Col02 ON (Dop01.dopNoEnregColExpertComptableSignataire = Col02.colNoEnreg)";
            // The WHERE conditions use the aliases Pro01, Mis01, Caf01, Prd01, Dos01, Col01 and
            // Col02 declared above. Renaming an alias in the joins means changing every condition
            // that uses it.
            string szWhereRenv = szRenvQryWhereFraisMissionSite(ref strTempsDuSiteArg);
            // The WHERE keyword is only added when at least one condition exists.
            if (Strings.Len(szWhereRenv) > 0)
            {
                szSqlSelect = szSqlSelect + Strings.Space(1) + "Where" + Strings.Space(1) + szWhereRenv;
            }
            // Appended last. The ORDER BY text begins with a space, so it stays separated from the
            // final condition.
            szSqlSelect += szRenvOrderByFraisMissionSite(ref strTempsDuSiteArg);
            // Opens rcdTempsADO on the structure. The walk in ImprimerFraisMissionSite reads
            // RecordCount, EOF and the current row from this same recordset.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szSqlSelect, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Sum of the four FM columns, without mileage. Example: other 10, toll 5, meals 20,
        /// transport 15 gives 50.
        /// </summary>
        double lfRenvMontantTTCFraisFM(ref BillingDAO.ConstantsTypes.StruTotauxTempsDuSite strTotauxTempsDuSiteArg)
        {
            return strTotauxTempsDuSiteArg.lfFraisMissAutres + strTotauxTempsDuSiteArg.lfFraisMissParkingPeage + strTotauxTempsDuSiteArg.lfFraisMissRestaurant + strTotauxTempsDuSiteArg.lfFraisMissTransport;
        }

        /// <summary>
        /// The same sum as above plus the mileage cost. With the example above and 30 of mileage,
        /// the amount due is 80.
        /// </summary>
        double lfRenvMontantTTCARegler(ref BillingDAO.ConstantsTypes.StruTotauxTempsDuSite strTotauxTempsDuSiteArg)
        {
            return strTotauxTempsDuSiteArg.lfFraisMissAutres + strTotauxTempsDuSiteArg.lfFraisMissParkingPeage + strTotauxTempsDuSiteArg.lfFraisMissRestaurant + strTotauxTempsDuSiteArg.lfFraisMissTransport + strTotauxTempsDuSiteArg.lfFraisMissKMPrix;
        }

        /// <summary>
        /// Adds the current row into one subtotal. KM rows add their kilometres and their cost
        /// price. FM rows add their cost price to one of four columns, chosen by product code, and
        /// add their VAT.
        /// </summary>
        void AddCpteursOneSousTotalFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTotauxTempsDuSite strTotauxTempsDuSiteArg, ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The query keeps only categories FM and KM, so a row never falls outside these two
            // cases. An FM row whose product code is not one of the four listed adds nothing to
            // any amount or to the VAT.
            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")))
            {
                case "KM":
                    // Kilometres are summed from proNombre. The money column always uses
                    // proPrixRevientTotal, the cost price, not the selling price.
                    strTotauxTempsDuSiteArg.lfFraisMissKMNombre = strTotauxTempsDuSiteArg.lfFraisMissKMNombre + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre"));
                    strTotauxTempsDuSiteArg.lfFraisMissKMPrix = strTotauxTempsDuSiteArg.lfFraisMissKMPrix + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                    break;
                // FM rows are split by product code. A C# string switch compares exactly, so a
                // code has to match one of the four literals character for character to be
                // counted.
                case "FM":
                    switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit")))
                    {
                        case "FRAIS DEP":
                            strTotauxTempsDuSiteArg.lfFraisMissAutres = strTotauxTempsDuSiteArg.lfFraisMissAutres + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            // VAT is summed into one column for all four FM kinds. It is not
                            // included in lfRenvMontantTTCFraisFM or lfRenvMontantTTCARegler,
                            // which add only the category amounts and mileage.
                            strTotauxTempsDuSiteArg.lfFraisMissTVA = strTotauxTempsDuSiteArg.lfFraisMissTVA + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
                            break;
                        case "PEAGE":
                            strTotauxTempsDuSiteArg.lfFraisMissParkingPeage = strTotauxTempsDuSiteArg.lfFraisMissParkingPeage + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            strTotauxTempsDuSiteArg.lfFraisMissTVA = strTotauxTempsDuSiteArg.lfFraisMissTVA + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
                            break;
                        case "REST":
                            strTotauxTempsDuSiteArg.lfFraisMissRestaurant = strTotauxTempsDuSiteArg.lfFraisMissRestaurant + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            strTotauxTempsDuSiteArg.lfFraisMissTVA = strTotauxTempsDuSiteArg.lfFraisMissTVA + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
                            break;
                        case "TRANSP":
                            strTotauxTempsDuSiteArg.lfFraisMissTransport = strTotauxTempsDuSiteArg.lfFraisMissTransport + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            strTotauxTempsDuSiteArg.lfFraisMissTVA = strTotauxTempsDuSiteArg.lfFraisMissTVA + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores the current row's dossier and staff keys and labels. These are what the next row
        /// is compared with, and what the next subtotal line is titled with.
        /// </summary>
        void InitCpteursFromFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The raw value, which may be null, is stored here.
            // bTestAjoutHeureDebFinFromFraisMissionSite passes both sides through szNullVide, so a
            // null key and an empty key count as the same dossier.
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier");
            // The dossier label tries the name, then the company name, then the code. It becomes
            // the title of the next dossier total line, printed after the cursor has already moved
            // on.
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier")));
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo");
            // For a row without a staff member, this label falls back to the fixed text
            // "Collaborateur non renseigné", which then appears in the staff total line.
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleCollabo = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colNomCollabo")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")), "Collaborateur non renseigné");
            // On the first call of a run only the bDeb flag is cleared. The subtotals were already
            // zeroed by RazElementsGroupByFraisMissionSite.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
            }
            else
            {
                // Each subtotal whose group has just closed is restarted from the current row. It
                // is zeroed and then given this row's amounts, and its flag is lowered so that
                // later rows of the group are added through CumulNbrHeuresFromFraisMissionSite.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
                    AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = false;
                }
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalCollabo);
                    AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalCollabo, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo = false;
                }
                // bRuptGeneral is only up from the reset until the first row has passed. So the
                // grand total is seeded once by this row and is never reset while the loop runs.
                if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
                {
                    ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
                    AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
                    strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
                }
            }
        }

        /// <summary>
        /// Raises every break and header flag. It is used both to start a run and to flush the last
        /// groups at EOF.
        /// </summary>
        void SetTrueAllFlagsRuptFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Raising bDeb at EOF has no later effect, because InitCpteursFromFraisMissionSite is
            // not called again once the end is reached.
            strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
            // The header flags are raised as well. At EOF no header is printed, because
            // ImprimerFraisMissionSite prints only the totals there.
            strTempsDuSiteArg.strRuptTempsDuSite.bEnteteCollabo = true;
            strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
        }

        /// <summary>
        /// Zeroes all three subtotals and clears the stored keys. The first row can then never be
        /// mistaken for a continuation of an earlier run.
        /// </summary>
        void RazElementsGroupByFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
            ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalCollabo);

            // Null keys compare as empty. The first row never depends on this key test, because
            // the break flags raised by the call below already make it open all three subtotals.
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszRaisonSocialeDossier = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo = null;
            strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleCollabo = null;
            SetTrueAllFlagsRuptFraisMissionSite(ref strTempsDuSiteArg);
        }

        /// <summary>
        /// Compares the stored keys with the current row, treating null as empty. It returns true
        /// when the dossier or the staff member changed.
        /// </summary>
        bool bTestAjoutHeureDebFinFromFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            bool bResultatRenv;
            bResultatRenv = false;
            // Called with the cursor on the next row while the stored keys still belong to the row
            // before it, since InitCpteursFromFraisMissionSite stores them after each row.
            if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
                bResultatRenv = true;
            }
            // A change of staff member also closes the dossier group. Dossier totals never span
            // two staff members, even when the dossier code stays the same. Example: rows (A, D1),
            // (B, D1) print a D1 total for A before the total for A.
            if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")))
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
                bResultatRenv = true;
            }
            // Only the dossier and staff flags are set here. bRuptGeneral stays down, so a key
            // change never closes the grand total.
            return bResultatRenv;
        }

        /// <summary>
        /// Appends one record to TempFraisMission. tfmNoEnreg is numbered from 1 within the run,
        /// and the caller reads lNoEnregTfm afterwards to tell whether anything was written.
        /// </summary>
        void AddEnregInTempFraisMissionForFraisMission(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The counter is raised before the record is created, so the number written into
            // tfmNoEnreg always equals the count of records written so far in this run.
            strTempsDuSiteArg.lNoEnregTfm = strTempsDuSiteArg.lNoEnregTfm + 1;
            // Starts a new record on strRcdDestTfm. The setters below fill its fields, and
            // UpdateAfterAddNewRecordSetRcdDest at the end saves it.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTfm, strTempsDuSiteArg.strArg);
            // Rows are tagged with the user id and the application code. SupprTempFraisMission and
            // szRenvQryWhereTempFraisMission select on these tags, which keeps the runs of
            // different users apart.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeApplication", strTempsDuSiteArg.szCodeAppliEleFact);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmNoEnreg", strTempsDuSiteArg.lNoEnregTfm);
            // Text fields are copied as read from the row, nulls included. Only tfmLieuProduction
            // goes through szNullVide first, so a missing place is stored as an empty string.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeEntite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeGroupe", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeDossier", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micCodeMission"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeMillesime", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCodeCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLibelleEntite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossierEntite"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLibelleCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colNomCollabo"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLibelleDossier", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLibelleProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduit"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLibelleMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micLibelleMission"));
            // This is the rate from the last staff header computed, which is why headers must be
            // handled before the row.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCollaboTauxKilometrique", strTempsDuSiteArg.lfTauxKmCollabo);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmDateProduction", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proDate"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmCatProduction", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisCommentaire", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLibelle"));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmLieuProduction", ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLieu")));
            // Integer fields read through vlNullValueDbADODB. tfmProNoEnregTP holds the linked
            // production row that RensLibelleTempFraisMission later joins on, and
            // tfmProNoEnregFMKM holds this expense row itself.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmProJustificatifFM", ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proJustificatifFM"));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmProNoEnregTP", ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNoEnregProTP"));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmProNoEnregFMKM", ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNoEnreg"));
            // FM rows store their VAT and their selling price as TTC, plus the cost price in one
            // category column. KM rows store the kilometres and the selling price as the
            // allowance. Fields not set here are left at whatever the new record holds.
            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")))
            {
                case "FM":
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisTVA", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
                    // For FM rows the selling total goes into tfmFraisTTC while the category
                    // column gets the cost price, so the two values differ whenever selling and
                    // cost prices differ.
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisTTC", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
                    switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit")))
                    {
                        case "FRAIS DEP":
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisAutres", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            break;
                        case "PEAGE":
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisParkingPeage", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            break;
                        case "REST":
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisRestaurant", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            break;
                        case "TRANSP":
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmFraisTransport", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
                            break;
                    }
                    break;
                case "KM":
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmNombreKilometres", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre"));
                    // The allowance stored here is the selling total, whereas the mileage amounts
                    // in the printed lines and subtotals use proPrixRevientTotal.
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTfm.rcdDest, "tfmIndemnitesKilometres", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
                    break;
            }
            // Saves the record started above. The next call of this method opens another new
            // record on the same destination.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTfm, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Writes one production row. In print mode it becomes a line of the frai_mis.lig template;
        /// otherwise it becomes a record in TempFraisMission.
        /// </summary>
        void ImprimerOneEnregFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            int iCpteurLocalLigneFichierPS;
            string szLibelleTempsRenv;

            // The label is made of dossier, mission and vintage, separated by "/". Each of the
            // first two parts falls back through szRenvChaineWith3Chaines when its first value is
            // empty.
            szLibelleTempsRenv = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier")));
            szLibelleTempsRenv += "/";
            szLibelleTempsRenv += ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micLibelleMission")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micCodeMission")), "");
            szLibelleTempsRenv += "/";
            szLibelleTempsRenv += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime"));
            // The row label above is built in both modes, but only print mode uses it. The
            // temporary table stores the dossier, mission and vintage fields separately.
            if (strTempsDuSiteArg.bEcrireInPSFraisMission)
            {
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                // lRenvCpteurPlusUn raises the counter and returns the new value, so the first
                // slot written is 1 and each following slot comes next in order.
                iCpteurLocalLigneFichierPS = 0;
                // Slot 1 is the production date, formatted by szRenvoieDatePourExportCoala, the
                // same formatter the header dates use.
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proDate"));
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = szLibelleTempsRenv;
                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLieu"));
                // Both branches fill twelve slots, so the template columns line up. KM: date,
                // label, place, kilometres, blank, text, five blanks, cost. FM: date, label,
                // place, blank, cost, text, four category columns, VAT, blank.
                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")))
                {
                    case "KM":
                        // Kilometres always use two decimals, matching the kilometre column of the
                        // total lines.
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre")), true, true, 2, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLibelle"));
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        // The last KM slot is the cost price at currency precision. In the totals,
                        // this is the figure summed into lfFraisMissKMPrix.
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        break;
                    case "FM":
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLibelle"));
                        // Only the column matching the product code gets the amount and the other
                        // three are blank. The column order is other, toll, meals, transport, the
                        // same order used by the totals.
                        switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit")))
                        {
                            case "FRAIS DEP":
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                break;
                            case "PEAGE":
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                break;
                            case "REST":
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                break;
                            case "TRANSP":
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                                strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                                break;
                        }
                        // The VAT slot closes the FM layout, followed by one blank slot so that
                        // both branches reach twelve slots.
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM")), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                        strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "";
                        break;
                }
                // The line template is read from the gestion2 subfolder of the print templates
                // path, like the other frai_mis templates.
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.lig";
                // Writes the transformed line to the destination set in
                // ImpressionFraisMissionSite. That file is closed there by
                // FermerFichierPSTransforme after the walk.
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
            else
            {
                // In temporary-table mode the row becomes one record. No line template is written.
                AddEnregInTempFraisMissionForFraisMission(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Adds the current row to each subtotal whose group is still open. A subtotal whose flag
        /// is raised gets this row through InitCpteursFromFraisMissionSite instead.
        /// </summary>
        void CumulNbrHeuresFromFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
            {
                AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
            }
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo)
            {
                AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalCollabo, ref strTempsDuSiteArg);
            }
            // bRuptGeneral comes down after the first row, so from the second row on every row
            // reaches this call and the grand total grows by each row exactly once.
            if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                AddCpteursOneSousTotalFraisMissionSite(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
            }

        }

        /// <summary>
        /// Writes the document start in print mode: entete.ps with the IMP variable, then
        /// listing.ps with the title and header variables, then frai_mis. The frai_mis pass reuses
        /// the variable table left by listing.ps, because it is not cleared in between.
        /// </summary>
        void ImprimerDebutDocumentFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            int iCpteurLocalLigneFichierPS;
            // Only used in print mode, to resolve the entity code into a display label.
            TableDossiers tabDosEnteteFrm = new TableDossiers();

            // In temporary-table mode nothing is written and the entity lookup is skipped, so this
            // method has no effect.
            if (strTempsDuSiteArg.bEcrireInPSFraisMission)
            {
                string szTitreLocalForPrintPS = "Frais de mission des collaborateurs";
                string szNbreLignesRenv;
                // IMP depends only on whether the output code is "E". It goes through
                // iRenvIntegerWithBoolean(false) or iRenvIntegerWithBoolean(true).
                if (strTempsDuSiteArg.strArg.strArgTrait.vszCodeChoixSortieFrm == "E")
                {
                    szNbreLignesRenv = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                }
                else
                {
                    szNbreLignesRenv = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                }
                string szLibelleRenvOfEntite = "";
                // The entity named in the header comes from the entity filter. If the lookup finds
                // no dossier, the label falls back to the entity code.
                tabDosEnteteFrm.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tabDosEnteteFrm);
                szLibelleRenvOfEntite = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tabDosEnteteFrm.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tabDosEnteteFrm.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm));

                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                iCpteurLocalLigneFichierPS = 0;
                // Variable slots are numbered from 1. Each name is set through the counter, and
                // its content then goes into the same slot.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "IMP";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szNbreLignesRenv;
                // entete.ps is read from the templates root, unlike listing.ps and the frai_mis
                // templates, which come from the gestion2 subfolder.
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                // listing.ps gets its own variable table. It repeats IMP, because the table was
                // cleared after entete.ps.
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                iCpteurLocalLigneFichierPS = 0;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "IMP";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szNbreLignesRenv;
                // commentaire is set empty. dossier, auteur and dosRs all carry the same entity
                // label built above.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "commentaire";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = "";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "etat";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szTitreLocalForPrintPS;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dossier";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szLibelleRenvOfEntite;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "auteur";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szLibelleRenvOfEntite;
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dosRs";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = szLibelleRenvOfEntite;
                // Three variables carry today's date from vDateJour, each formatted the same way,
                // so the templates can use whichever name they expect.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dateDuJour";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "editeLe";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dateEdition";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
                // dateDebut and dateFin come from the filter period, the same dates that bound
                // Pro01.proDate in the WHERE clause.
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dateDebut";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "dateFin";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "devise";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "deviseVALBEDOR";
                // Wraps the currency label in parentheses with a leading space and a plural s. A
                // label "euro" gives " (en euros)".
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)].szNameVariable = "nomApplication";
                strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteurLocalLigneFichierPS].szContenuVariable = " (Gestion cabinet)";
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
        }

        /// <summary>
        /// Prints the dossier, staff member and grand total lines for whichever break flags are up.
        /// They are printed innermost first, so a dossier total always comes before its staff
        /// member's total.
        /// </summary>
        void ImprimerTotalFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            int iCpteurLocalLigneFichierPS;
            // Called on every key change and once at EOF. Each block checks its own flag, so a
            // dossier change alone prints only the dossier total. The break flags are left up
            // here; InitCpteursFromFraisMissionSite lowers them after restarting the subtotals.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
            {
                if (strTempsDuSiteArg.bEcrireInPSFraisMission)
                {
                    strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                    iCpteurLocalLigneFichierPS = 0;
                    // The total lines fill eleven slots in this order: label, kilometres, mileage
                    // cost, FM amount, amount due, the four FM columns, VAT, and mileage cost
                    // again. The template files frai_mis.tdo, .tco and .fdo rely on these
                    // positions.
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "Total " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier);
                    // Kilometres are always shown with two decimals. Money uses the currency
                    // precision taken from strDecimalisation.
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissKMNombre, true, true, 2, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    // Slot 4 is the FM sum without mileage and slot 5 the sum with mileage. FM 50
                    // and mileage 30 print 50 and 80.
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCFraisFM(ref strTempsDuSiteArg.strTotalDossier), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCARegler(ref strTempsDuSiteArg.strTotalDossier), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissAutres, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissParkingPeage, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissRestaurant, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissTransport, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissTVA, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalDossier.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.tdo";

                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                }
                // Asks for a dossier header before the next row, even in temporary-table mode
                // where headers are not printed. The flag is also what triggers the kilometre rate
                // lookup.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
            }

            // On a staff change bRuptDossier is also up, so the dossier block above has already
            // printed by the time this block runs.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptCollabo)
            {
                if (strTempsDuSiteArg.bEcrireInPSFraisMission)
                {
                    strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                    iCpteurLocalLigneFichierPS = 0;
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "Total " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleCollabo);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissKMNombre, true, true, 2, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCFraisFM(ref strTempsDuSiteArg.strTotalCollabo), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCARegler(ref strTempsDuSiteArg.strTotalCollabo), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissAutres, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissParkingPeage, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissRestaurant, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissTransport, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissTVA, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalCollabo.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.tco";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                }
                // A change of staff member re-arms both headers. The new staff member's block then
                // starts with its own kilometre rate line and a dossier header.
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteCollabo = true;
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
            }

            // The grand total prints only when bRuptGeneral is up, which after the first row
            // happens only at EOF.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
            {
                if (strTempsDuSiteArg.bEcrireInPSFraisMission)
                {
                    strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                    iCpteurLocalLigneFichierPS = 0;
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = "Total général des frais de mission";
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissKMNombre, true, true, 2, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCFraisFM(ref strTempsDuSiteArg.strTotalGeneral), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(lfRenvMontantTTCARegler(ref strTempsDuSiteArg.strTotalGeneral), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissAutres, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissParkingPeage, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissRestaurant, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissTransport, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissTVA, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocalLigneFichierPS)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfFraisMissKMPrix, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                    strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.fdo";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                }
            }
        }

        /// <summary>
        /// Emits the staff member header and/or the dossier header that are pending. Each flag is
        /// lowered before anything is written, so each header appears once per group.
        /// </summary>
        void ImprimerEntetesFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteCollabo)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteCollabo = false;
                // The header label uses the same fallback as the staff total label. A row with
                // name N and code C gives "N (C)" once the code is appended below.
                string szEnteteCollaboFrm = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colNomCollabo")), ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")), "Collaborateur non renseigné");
                // The code in brackets is only appended when the row has a staff code. Rows
                // without one show just the fallback label.
                if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")) != "")
                {
                    szEnteteCollaboFrm += Strings.Space(1) + "(";
                    szEnteteCollaboFrm += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo"));
                    szEnteteCollaboFrm += ")";
                }
                // This runs outside the print test on purpose. It sets lfTauxKmCollabo, which the
                // temporary-table rows of this staff member store as well.
                string szLibelleTauxKilometriqueRenv = szRechLibelleTauxKilometriqueCollabo(ref strTempsDuSiteArg);
                // In temporary-table mode the label is computed and then dropped. Only
                // lfTauxKmCollabo, set as a side effect, is used.
                if (strTempsDuSiteArg.bEcrireInPSFraisMission)
                {
                    strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                    // The staff header template reads slots 1 and 2 directly. Slot 1 is the header
                    // label and slot 2 is the kilometre rate label.
                    strTempsDuSiteArg.strImprPS.szTabArg[1] = szEnteteCollaboFrm;
                    strTempsDuSiteArg.strImprPS.szTabArg[2] = szLibelleTauxKilometriqueRenv;
                    strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.col";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                }
            }

            // The dossier header template receives no slot values. The table is cleared and the
            // template is written as it stands.
            if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier)
            {
                strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = false;
                if (strTempsDuSiteArg.bEcrireInPSFraisMission)
                {
                    strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                    strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "frai_mis.dos";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                }
            }
        }

        /// <summary>
        /// In print mode, closes the listing by writing the fin_lst template from the templates
        /// root with a cleared slot table. In temporary-table mode it does nothing. It is called
        /// once, after the EOF totals.
        /// </summary>
        void ImpressionFinListeFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            if (strTempsDuSiteArg.bEcrireInPSFraisMission)
            {
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
                strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }
        }

        /// <summary>
        /// Walks the sorted production rows once, in control-break style. The order is: reset the
        /// group state, print the document start, record the first row's keys, and print its
        /// headers. Then, for each row: print the subtotals and headers if the keys changed, write
        /// the row, add it to the running totals, and record its keys. At EOF every break flag is
        /// raised, so the dossier, staff member and grand totals are all printed one last time.
        /// </summary>
        void ImprimerFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // With no rows, nothing is written at all: no document start, no headers and no
            // end-of-list block.
            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // Puts the cursor on the first row before any key or header value is read from it.
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bool bFinTemp = false;

                RazElementsGroupByFraisMissionSite(ref strTempsDuSiteArg);
                // The document start is written before the first header, so in print mode the
                // listing header always comes first.
                ImprimerDebutDocumentFraisMissionSite(ref strTempsDuSiteArg);
                // This first call only clears bDeb and stores the first row's dossier and staff
                // keys. The break flags raised by the reset stay up until the first pass through
                // the loop.
                InitCpteursFromFraisMissionSite(ref strTempsDuSiteArg);
                // Prints the first staff and dossier headers. The staff header also looks up the
                // first staff member's kilometre rate before any row is written.
                ImprimerEntetesFraisMissionSite(ref strTempsDuSiteArg);
                while (!bFinTemp)
                {
                    if (!strTempsDuSiteArg.rcdTempsADO.EOF)
                    {
                        // The cursor already sits on the new row here. The totals printed just
                        // below therefore hold only the rows before it, while the headers use the
                        // new row's staff member.
                        if (bTestAjoutHeureDebFinFromFraisMissionSite(ref strTempsDuSiteArg))
                        {
                            ImprimerTotalFraisMissionSite(ref strTempsDuSiteArg);
                            ImprimerEntetesFraisMissionSite(ref strTempsDuSiteArg);

                        }
                        // In both output modes this must run after the headers. The kilometre rate
                        // stored by the staff header is the rate written into the temporary table
                        // for this row.
                        ImprimerOneEnregFraisMissionSite(ref strTempsDuSiteArg);
                        // A subtotal whose break flag is raised is skipped here.
                        // InitCpteursFromFraisMissionSite resets that subtotal and adds this row
                        // to it next, so the row that opens a group is counted exactly once.
                        CumulNbrHeuresFromFraisMissionSite(ref strTempsDuSiteArg);
                        InitCpteursFromFraisMissionSite(ref strTempsDuSiteArg);
                        // Moves on only after InitCpteursFromFraisMissionSite, which must read the
                        // keys of the row just written. Moving earlier would store the next row's
                        // keys and hide its break.
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        // Raising bRuptGeneral is what makes the grand total print. Nothing else
                        // sets it after the reset.
                        SetTrueAllFlagsRuptFraisMissionSite(ref strTempsDuSiteArg);
                        // At EOF the cursor is past the last row. The totals printed here use the
                        // labels stored from the last row, not values read from the recordset.
                        ImprimerTotalFraisMissionSite(ref strTempsDuSiteArg);
                        bFinTemp = true;
                    }
                }
                // Reached only when the recordset had rows, so an empty result writes no end block
                // either.
                ImpressionFinListeFraisMissionSite(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// After the temporary table is filled, copies proJustificatifFM from the production row
        /// that tfmProNoEnregTP points to. This replaces the value that was copied from the expense
        /// row itself.
        /// </summary>
        void RensLibelleTempFraisMission(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            string szSqlWhere, szSqlUpdate;
            // The condition that selects this user's and this application's rows. This call passes
            // the table name, whereas the spreadsheet export passes an empty one.
            szSqlWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFraisMission(strTempsDuSiteArg.strArg, "TempFraisMission", strTempsDuSiteArg.szCodeAppliEleFact);

            szSqlUpdate = "UPDATE TempFraisMission ";
            // Uses the UPDATE ... FROM form of SQL Server, joining the two tables through the
            // condition appended below.
            szSqlUpdate += "Set TempFraisMission.tfmProJustificatifFM = Production.proJustificatifFM ";
            szSqlUpdate += "From TempFraisMission, Production ";
            szSqlUpdate += szSqlWhere;
            // The join condition is appended with "And", so the WHERE clause returned above must
            // already hold at least one condition.
            szSqlUpdate += " And TempFraisMission.tfmProNoEnregTP = Production.proNoEnreg";
            // Runs with the dialog and end-program options both set to No, while the base itself
            // is opened with the dialog option set to Yes.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlUpdate, strTempsDuSiteArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Opens the database, prepares the output for either mode, runs the query, writes the
        /// report and closes everything. In temporary-table mode the table is emptied for this
        /// application first and the counter goes back to zero, so each run starts from an empty
        /// set.
        /// </summary>
        void ImpressionFraisMissionSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Opens the connection used by the query, the temporary-table writes and the UPDATE.
            // It is closed at the very end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            if (strTempsDuSiteArg.bEcrireInPSFraisMission)
            {
                // The destination file is the configured print file name inside the local
                // temporary files folder. The folder is created first so that writing to the file
                // can start.
                string szFullPathDataLocal = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + strTempsDuSiteArg.strArg.strArgTrait.vszFileNamePSFrm;
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination = szFullPathDataLocal;
            }
            else
            {
                ClassesDAO.SupprTablesTemp01.SupprTempFraisMission(strTempsDuSiteArg.strArg, strTempsDuSiteArg.szCodeAppliEleFact);
                strTempsDuSiteArg.lNoEnregTfm = 0;
                // Prepares strRcdDestTfm, the recordset that
                // AddEnregInTempFraisMissionForFraisMission appends to, after the delete, so
                // appending starts on the emptied set.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTfm, strTempsDuSiteArg.strArg);
            }

            OpenRecordSetFraisMissionSite(ref strTempsDuSiteArg);
            ImprimerFraisMissionSite(ref strTempsDuSiteArg);
            // The source recordset is closed before the output is finished in either mode.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteArg.rcdTempsADO);
            if (strTempsDuSiteArg.bEcrireInPSFraisMission)
            {
                // Closes the print file opened through szPathFileNamePSDestination. It must be
                // closed before the size and existence check below.
                ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
                // In print mode the finished file is checked. When the check fails, the "no data"
                // message is shown.
                if (!ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination,
                        CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                {
                    string szMessagerieCourt = "Aucune donnée à afficher.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessagerieCourt, "Gestion Cabinet Experts");
                }
            }
            else
            {
                // The destination recordset must be closed before the UPDATE runs, so that all
                // appended rows are in the table.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTfm, strTempsDuSiteArg.strArg);
                RensLibelleTempFraisMission(ref strTempsDuSiteArg);
            }
            // Closes the connection opened at the start. No recordset from this run is used after
            // this point.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point driven by the main filter screen. Output code "XL" switches to the temporary
        /// table; every other code prints through the templates.
        /// </summary>
        public void LancerImpressionFraisMissionSiteWithStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSite = new BillingDAO.ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            // Initialize runs before the setters, which fill the arguments, the application code
            // and the currency decimals on the new structure.
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The run's filters are taken from the main screen's filter structure held by
            // ArgumentsDAO.
            strTempsDuSite.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            if (strTempsDuSite.strArg.strArgTrait.vszCodeChoixSortieFrm == "XL")
            {
                // For any other output code, the flag keeps the value that Initialize gave it.
                strTempsDuSite.bEcrireInPSFraisMission = false;
            }

            ImpressionFraisMissionSite(ref strTempsDuSite);
        }

        /// <summary>
        /// Exports TempFraisMission to a spreadsheet, restricted by the same user and application
        /// condition that tagged the rows.
        /// </summary>
        void ExportExcelFraisMissionWithStruTempsDuSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01withQry = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strFiltrePrcp01withQry.Initialize();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The new filter is reset, so only the export settings below matter to the export.
            appliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01withQry);
            strFiltrePrcp01withQry.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            // The same user and application condition used by RensLibelleTempFraisMission, here
            // with an empty table name, so the export takes only this run's rows.
            strFiltrePrcp01withQry.strFiltreExportXls.vszExportXlsClauseWhereSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFraisMission(strTempsDuSiteArg.strArg, "", strTempsDuSiteArg.szCodeAppliEleFact);
            strFiltrePrcp01withQry.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFiltrePrcp01withQry.strFiltreExportXls.vszExportXlsTableNameSql = "TempFraisMission";
            // The default spreadsheet name. The folder is left to the export routine.
            strFiltrePrcp01withQry.strFiltreExportXls.vszExportXlsPathFileNameXls = "FraisDeMission";
            AttacherTable01 attacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            attacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strFiltrePrcp01withQry, true);
        }

        /// <summary>
        /// Entry point from time entry. It always fills the temporary table, restricted to one
        /// staff member and one period, and then shows, saves or exports the result according to
        /// the output code.
        /// </summary>
        public void LancerImpressionFraisMissionSiteWithStruPlannCollPriberel(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg, string szCodeChoixSortieArg, bool bAppelFromMenuArg)
        {
            BillingDAO.Libraries.ClsReportViewer01 clsReportViewerWindow01 = new BillingDAO.Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSite = new BillingDAO.ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            bool bAttaqueReportviewer01 = false;
            strTempsDuSite.Initialize();

            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strPlannCollPriberelArg.strArg);
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filters are reset so that nothing from the main screen narrows this run. Only
            // the staff member and the dates set below apply.
            appliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strTempsDuSite.strFiltrePrcp01);
            strTempsDuSite.strArg.strArgTrait.vszCodeChoixSortieFrm = szCodeChoixSortieArg;
            strTempsDuSite.bEcrireInPSFraisMission = false;
            strTempsDuSite.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.szCodeCollaboBua;
            // Value 2 selects the single staff code set just above.
            strTempsDuSite.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 2;
            // Value 1 is not handled by the dossier switch, so no dossier condition is added.
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 1;
            // A null entity drops the entity condition from the WHERE clause, so missions of every
            // entity are kept.
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = null;
            // The period comes from the planning structure when called from the menu, and from the
            // time-entry structure otherwise.
            if (bAppelFromMenuArg)
            {
                strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.vDateDebutBua;
                strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.vDateFinBua;
            }
            else
            {
                strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strGestionSaisieTempsArg.vDateDebut;
                strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strGestionSaisieTempsArg.vDateFin;
            }

            // Runs the temporary-table fill. lNoEnregTfm holds the count of records written once
            // it returns.
            ImpressionFraisMissionSite(ref strTempsDuSite);

            // lNoEnregTfm stays 0 only when no row reached the temporary table.
            if (strTempsDuSite.lNoEnregTfm == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Le collaborateur n'a pas de frais de mission.", "Gestion Cabinet Experts");
            }
            else
            {
                // The desktop path is read for every output code, but only "P" uses it.
                string szPathMesDocumentsSystem = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Any output code other than the four listed opens nothing and exports nothing.
                switch (szCodeChoixSortieArg)
                {
                    // "E" and "I" simply open the viewer. The code itself is passed on to the
                    // viewer as gszChoixSortieFrm.
                    case "E":
                        bAttaqueReportviewer01 = true;
                        break;
                    case "I":
                        bAttaqueReportviewer01 = true;
                        break;
                    // "P" offers a save dialog for a PDF. The default name is FraisDeMission and
                    // the default folder is the desktop.
                    case "P":
                        bAttaqueReportviewer01 = true;
                        clsReportViewerWindow01.gbOpenSaveFileDialogForFilePdf = true;
                        clsReportViewerWindow01.gszFileNameDefaultForPdf = "FraisDeMission";
                        clsReportViewerWindow01.gszPathDefaultForPdf = szPathMesDocumentsSystem;
                        break;
                    // "XL" bypasses the report viewer and exports the temporary table instead.
                    case "XL":
                        bAttaqueReportviewer01 = false;
                        ExportExcelFraisMissionWithStruTempsDuSite(ref strTempsDuSite);
                        break;
                }
                if (bAttaqueReportviewer01 == true)
                {
                    // Copies the period from the filter structure into the viewer, so the report
                    // shows the dates this run used.
                    ClassesDAO.EtatPriberel01.RensPeriodeDateDebutFin(ref strTempsDuSite.strFiltrePrcp01, ref clsReportViewerWindow01);
                    clsReportViewerWindow01.gszTitreWindowsForm = "Saisie des temps : frais de mission";
                    clsReportViewerWindow01.gszTitreEtat = clsReportViewerWindow01.gszTitreWindowsForm;
                    // The report definition that renders the temporary table.
                    clsReportViewerWindow01.gszNameFileRdlcWithExtension = "RptTempFraisMission02.rdlc";
                    clsReportViewerWindow01.gszChoixSortieFrm = szCodeChoixSortieArg;
                    clsReportViewerWindow01.gszTypeEtat = "EtatsCabinetPRDFraisDeMission";
                    // The report reads TempFraisMission through the query for this user and
                    // application, the same rows this run just wrote.
                    clsReportViewerWindow01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFraisMission(strTempsDuSite.strArg, strTempsDuSite.szCodeAppliEleFact);
                    clsReportViewerWindow01.OpenReportViewer();
                }
            }
        }

        /// <summary>
        /// Entry point for a caller that supplies its own filter structure. It always writes to the
        /// temporary table.
        /// </summary>
        public void LancerImpressionFraisMissionSiteWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSite = new BillingDAO.ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            // Prepares the status line and shows a progress message before the run. In
            // temporary-table mode the run starts by deleting earlier rows.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The caller's filter structure is used as given, with no reset, so every filter it
            // holds applies to this run.
            strTempsDuSite.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strTempsDuSite.bEcrireInPSFraisMission = false;
            // Always writes to the temporary table. Unlike the time-entry entry point, nothing is
            // shown or exported afterwards.
            ImpressionFraisMissionSite(ref strTempsDuSite);
        }

    }
}
