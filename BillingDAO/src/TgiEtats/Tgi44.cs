/*
 * Builds the temporary tables that feed an invoice-list report. The public entry point
 * LancerRemplitTablesTempFacturesWithStruTbaTbq opens the SQL Server base and prepares the import
 * through RecupXlsFactures01. It then runs the same filtered invoice select, from
 * szRenvQryForRptListeFactures, in two passes. The first pass recomputes calculated data for
 * invoices whose flags are not set and records whether any invoice matched. The second pass copies
 * each invoice header, its label and printed data, and then its lines into structures that
 * RecupXlsFactures01 appends to the temp tables, after which UPDATE statements fill the entity,
 * folder and group labels in TempFacture. Every step reads and writes one StruXmlReadCmi passed by
 * ref, whose recordsets and structures serve as working buffers, so the order of calls matters.
 */
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.Factures;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using BillingDAO.ImprModeleFactAndMP100;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Report generator for the invoice list; its helpers are created once in the constructor and
    /// reused by every method.
    /// </summary>
    public class Tgi44
    {
        /// <summary>
        /// Used for progress messages on the main window and handed on to the helper objects.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the shared library objects that this class uses to build SQL fragments, open
        /// recordsets, fill structures from rows and run updates.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Clears the temp-table structures before each invoice or line is copied into them.
        /// </summary>
        RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Prepares the import, appends one row per call to each temp table, and closes the
        /// destination recordsets at the end.
        /// </summary>
        RecupXlsFactures01 RecupXlsFactures01 { get; set; }
        // Constructeur.
        public Tgi44(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Both helpers receive the same ArgumentsDAO and ClassesDAO instances as this class.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new RazStructTables();
            RecupXlsFactures01 = new RecupXlsFactures01(myArgumentsDAO, myClassesDAO);
        }
        // Mettre à jour les libellés des entités, dossiers et groupes.
        private void RensFieldsInTempFacture(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szReq;
            string szRenvQryWhere;

            // Informer utilisateur.
            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour des libellés");
            // One where clause restricted to TempFacture and to the import's application code,
            // reused by all three updates. Each update appends " And (...)" straight after it, so
            // the SQL is only valid if this returns a clause that already contains its Where
            // keyword.
            szRenvQryWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFacture(strXmlReadCmiArg.strArg,
                                                                                       "TempFacture",
                                                                                       strXmlReadCmiArg.strImpFactXls.
                                                                                           szCodeAppliForImport);

            // Libellé entité.
            szReq = "UPDATE TempFacture ";
            // The entity label is looked up in Dossiers by matching tfaCodeEntite against
            // dosCodeDossier, so an entity code is resolved as a folder record; entities with no
            // such folder keep their previous label.
            szReq += "Set TempFacture.tfaLibelleEntite = Dossiers.dosNomDossier ";
            szReq += " From TempFacture, Dossiers ";
            // The added space keeps the returned where clause from running into the following "
            // And".
            szReq += szRenvQryWhere + Strings.Space(1);
            szReq += " And (TempFacture.tfaCodeEntite = Dossiers.dosCodeDossier)";
            // All three updates go through the same executor with the same exception flags, and
            // run one after another on the same connection.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strXmlReadCmiArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Libellé dossier.
            szReq = "UPDATE TempFacture ";
            // Same shape as the entity update, but it matches the invoice's folder code, so
            // TempFacture ends up with two separately resolved folder names.
            szReq += "Set TempFacture.tfaLibelleDossier = Dossiers.dosNomDossier ";
            szReq += " From TempFacture, Dossiers ";
            szReq += szRenvQryWhere + Strings.Space(1);
            szReq += " And (TempFacture.tfaCodeDossier = Dossiers.dosCodeDossier)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strXmlReadCmiArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Libellé groupe.
            szReq = "UPDATE TempFacture ";
            // The group label comes from viewGroupes01 rather than from a table, joined on two
            // columns.
            szReq += "Set TempFacture.tfaLibelleGroupe = viewGroupes01.grpLibelle ";
            szReq += " From TempFacture, viewGroupes01 ";
            szReq += szRenvQryWhere + Strings.Space(1);
            // Group codes are matched within their entity: both the entity code and the group code
            // must agree, so the same group code under another entity is not picked up.
            szReq += " And (TempFacture.tfaCodeEntite = viewGroupes01.grpCodeEntite)";
            szReq += " And (TempFacture.tfaCodeGroupe = viewGroupes01.grpCodeGroupe)";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strXmlReadCmiArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        // Renvoyer le order by pour un affichage du contenu d'une facture.
        private string szRenvOrderByListeFactures01(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Built as text and appended by szRenvQryForRptListeFactures after its Where clause,
            // so it must begin with "Order By".
            string szOrderBy;

            // Every ordering starts with entity then group, so the report is always grouped that
            // way whatever sort the user chooses.
            szOrderBy = " Order By Grp01.grpCodeEntite, Grp01.grpCodeGroupe";
            // The user's sort choice is mapped from null via szNullVide and upper-cased, so the
            // match is case-insensitive; any value other than the five cases adds no extra key.
            // For example "nom dossier" gives " Order By Grp01.grpCodeEntite, Grp01.grpCodeGroupe,
            // Dossiers.dosNomDossier, Fac01.facNumeroPiece, Fac01.facNoEnreg".
            switch (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.
                vszImprFactCritereTriFrm)))
            {
                case "CODE DOSSIER":
                    szOrderBy += ", Dossiers.dosCodeDossier, Fac01.facNumeroPiece";
                    break;
                case "NOM DOSSIER":
                    szOrderBy += ", Dossiers.dosNomDossier, Fac01.facNumeroPiece";
                    break;
                case "NO DE FACTURE":
                    szOrderBy += ", Fac01.facNumeroPiece, Dossiers.dosNomDossier";
                    break;
                case "DATE DE FACTURE":
                    szOrderBy += ", Fac01.facDate, Dossiers.dosNomDossier";
                    break;
                case "NO DE COMPTE CLIENT FACTURE":
                    szOrderBy += ", Fac01.facCompteClient, Fac01.facNumeroPiece";
                    break;
            }
            // The invoice record number is always the last key, which makes the order
            // deterministic when all earlier keys are equal.
            szOrderBy += ", Fac01.facNoEnreg";

            return szOrderBy;
        }

        // Renvoyer qry where pour criteres dossiers dans etat liste des factures (meme que page 3 ecran des criteres).
        private string szRenvQryWhDosListeFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Accumulates bare conditions with no Where keyword; szRenvQryForRptListeFactures adds
            // the keyword and merges this with the other filters.
            string szRenvQryWhere;
            string szAux;

            // Init.
            szRenvQryWhere = "";

            // A null option skips the folder filter altogether. Value 2 filters on one folder code
            // and value 3 on a code range; any other value adds nothing.
            if (strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier != null) switch (strXmlReadCmiArg.
                strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                // Dossier.
                case 2:
                    // A single-folder choice with an empty or null code adds no condition, so
                    // every folder is kept.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.
                        vszCodeDossier))
                    {
                        // AjoutAndSqlWhereFrm is called on the accumulated string before each new
                        // condition is appended, and this pattern is repeated for every condition
                        // below.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                        szRenvQryWhere += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                            strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;
                // Liste.
                case 3:
                    // Dossier du.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.
                        vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                        // Each range bound is added on its own, so giving only the start code
                        // yields an open-ended range from that code upward.
                        szRenvQryWhere += "Dossiers.dosCodeDossier >=" + Strings.Space(1) +
                                          ClassesDAO.Library.szRenvChaineSQL(
                                              strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }
                    // Dossier au.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.
                        vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                        // The end bound uses <=, so the folder whose code equals the end code is
                        // included.
                        szRenvQryWhere += "Dossiers.dosCodeDossier <=" + Strings.Space(1) +
                                          ClassesDAO.Library.szRenvChaineSQL(
                                              strXmlReadCmiArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // Value 1 keeps everything. Value 2 drops invoices in state H; IsNull turns a null
            // state into '' so invoices with no state still pass, whereas NULL <> 'H' alone would
            // drop them.
            if (strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm != null) switch (
                strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm)
            {
                // Avec prélèvement hors facture.
                case 1:
                    break;
                // Sans prélèvement hors facture.
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += "IsNull(Fac01.facEtat, '') <> ";
                    szRenvQryWhere += ClassesDAO.Library.szRenvChaineSQL("H", false);
                    break;
            }

            // Same pattern as above for state P: value 2 drops those invoices and keeps invoices
            // whose state is null.
            if (strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesProjetFrm != null) switch (
                strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesProjetFrm)
            {
                // Avec facture projet.
                case 1:
                    break;
                // Sans facture projet.
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += "IsNull(Fac01.facEtat, '') <> ";
                    szRenvQryWhere += ClassesDAO.Library.szRenvChaineSQL("P", false);
                    break;
            }

            // Value 2 keeps only invoices whose facAcompte is 0 or null; value 1 adds nothing.
            if (strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesAcompteFrm != null) switch (
                strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpFacturesAcompteFrm)
            {
                // Avec factures à acomptes.
                case 1:
                    break;
                // Sans factures à acomptes.
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += "IsNull(Fac01.facAcompte, 0) = 0";
                    break;
            }

            // Shared prefix for the next two cases. Each case appends the integer that
            // iRenvIntegerWithBoolean returns for false or for true.
            szAux = "IsNull(Fac01.facRepriseAN, 0) = ";
            // Unlike the three filters above, this option is switched on without a null check.
            // Case 1 compares with the integer for false, case 2 with the integer for true, and
            // case 3 or any other value adds nothing.
            switch (strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.viGrpFacturesRepriseANFrm)
            {
                // Avec factures en attente.
                case 1:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += szAux + ClassesDAO.Library.szRenvNbreSQLInteger(
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    break;
                // Avec factures déjà confirmées.
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += szAux + ClassesDAO.Library.szRenvNbreSQLInteger(
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                // Avec les deux = on n'ajoute rien.
                case 3:
                    break;
            }

            // The prefix is reassigned before it is reused for the lock flag.
            szAux = "IsNull(Fac01.facVerrouillee, 0) = ";
            // Case 1 compares facVerrouillee with the integer for false and case 2 with the
            // integer for true; case 3 or any other value adds no condition.
            switch (strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.viGrpFactVerrFacturePHFFrm)
            {
                // Facture verrouillée.
                case 1:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += szAux + ClassesDAO.Library.szRenvNbreSQLInteger(
                        ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    break;
                // Facture non verrouillée.
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhere);
                    szRenvQryWhere += szAux + ClassesDAO.Library.szRenvNbreSQLInteger(
                        ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
                // Les deux = on n'ajoute pas.
                case 3:
                    break;
            }

            // These helpers return a new where string instead of updating it by ref, so each
            // result must be assigned back. Four <> tests on facEtat are chained here.
            if (strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesFrm)
            {
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "", "<>", false, true, true);
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "P", "<>", true, true, true);
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "C", "<>", true, true, true);
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "I", "<>", true, true, true);
            }

            // Independent of the block above: this flag alone adds the <> 'C' test on facEtat.
            if (strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesComptaFrm)
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "C", "<>", true, true, true);

            // Independent flag that adds the <> 'I' test on facEtat.
            if (strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesImprFrm)
                szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                    "facEtat", "I", "<>", true, true, true);

            // The invoice date range is passed as two separate calls, with >= and <=, so both
            // bounds are inclusive.
            szRenvQryWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                "facDate", strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ">=", true,
                true, true);
            szRenvQryWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                "facDate", strXmlReadCmiArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, "<=", true,
                true, true);

            // The payment-mode filter is an equality test on facModeReglement, using the value the
            // user picked.
            szRenvQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                "facModeReglement", strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.
                    vszImprFactModeRegltFrm, "=", true, true, true);
            // Due-date range on facDateEcheance, inclusive at both ends like the invoice-date
            // range.
            szRenvQryWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                "facDateEcheance", strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.
                    vDateEcheanceFactureDebutFrm, ">=", true, true, true);
            szRenvQryWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhere, "Fac01",
                "facDateEcheance",
                strXmlReadCmiArg.strFiltrePrcp01.strImprListeFact.vDateEcheanceFactureFinFrm, "<=", true, true, true);

            // The result may be empty when no option adds a condition; the caller checks its
            // length before merging it.
            return szRenvQryWhere;
        }

        // Renvoyer qry select liste des factures.
        private string szRenvQryForRptListeFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // One query serves both passes, so any column or filter change here affects both the
            // recomputation pass and the copy pass.
            string szRenvQrySelect;
            string szAux;

            // Requête select avant le where.
            szRenvQrySelect = "Select Fac01.*, Fab01.*, Fli01.*, Fai01.*, Dossiers.*, ";
            szRenvQrySelect += "Doq01.doqEstPersonnePhysiqueDossier, Doq01.doqCiviliteRoleDossier, ";
            szRenvQrySelect += "Grp01.grpCodeEntite, Grp01.grpCodeGroupe, Grp01.grpLibelle ";
            szRenvQrySelect += "From Factures As Fac01 ";
            // Left joins keep an invoice even when it has no label, printed-label or printed-data
            // row.
            szRenvQrySelect += "Left Join FactureLibelle As Fab01 On (Fac01.facNoEnreg = Fab01.fabNoEnregFac) ";
            szRenvQrySelect += "Left Join FactureLibelleImpr As Fli01 On (Fac01.facNoEnreg = Fli01.fliNoEnregFac) ";
            szRenvQrySelect += "Left Join FactureImpr As Fai01 On (Fac01.facNoEnreg = Fai01.faiNoEnregFac) ";
            // Reaches one line of the invoice through the first-line view and, from that line, its
            // mission. The mission filter below therefore tests the mission of that line.
            szRenvQrySelect +=
                "Left Join viewFirstLigneFactureWithNoEnreg01 As Lfa01 On (Lfa01.facNoEnreg = Fac01.facNoEnreg) ";
            szRenvQrySelect += "Left Join LignesFactures As Lfa02 On (Lfa02.lfaNoEnreg = Lfa01.lfaNoEnreg001) ";
            szRenvQrySelect += "Left Join viewMissions03 As Mis01 On (Mis01.misNoEnreg = Lfa02.lfaNoEnregMis) ";
            // The group comes from the invoice's own group reference; the select list takes its
            // codes and label for the order by and the header copy.
            szRenvQrySelect += "Left Join viewGroupes01 As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
            szRenvQrySelect += "Left Join Dossiers On (Dossiers.dosNoEnreg = Fac01.facNoEnregDos) ";
            // DossierSuppl, DossierZonesLibres and Col02 add no selected columns. They are joined
            // only so that the filters built below can refer to them.
            szRenvQrySelect += "Left Join DossierSuppl On (Dossiers.dosNoEnreg = DossierSuppl.dopNoEnregDos) ";
            szRenvQrySelect += "Left Join DossierZonesLibres On ";
            szRenvQrySelect += "(Dossiers.dosNoEnreg = DossierZonesLibres.dozNoEnregDos) ";
            szRenvQrySelect += "Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dossiers.dosNoEnreg) ";
            szRenvQrySelect += "Left Join Collaborateurs As Col02 On ";
            // The collaborator joined here is the signing accountant recorded in DossierSuppl,
            // which is the one the signatory filter tests.
            szRenvQrySelect += "(Col02.colNoEnreg = DossierSuppl.dopNoEnregColExpertComptableSignataire) ";
            // Récupérer le where.
            string szWhereDossier = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(
                ref strXmlReadCmiArg.strFiltrePrcp01, "Dossiers");
            string szWhereDossierZonesLibres =
                ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(
                    ref strXmlReadCmiArg.strFiltrePrcp01, "DossierZonesLibres");
            string szWhereCriteresProduction = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptCriteresProduction(
                ref strXmlReadCmiArg.strFiltrePrcp01, "Grp01", "", "", false, false, false, false, true, false, true);
            // The mission filter uses the Mis01 alias, which is the first line's mission.
            string szWhereMisFaSsFa = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(
                ref strXmlReadCmiArg.strFiltrePrcp01, "Mis01", true, true, true, false, false, false, false, false);
            string szWhereExpertComptableSignataire =
                ClassesDAO.ElementsFacturation01.szRenvQryWhereRptExpertComptableSignataire(
                    ref strXmlReadCmiArg.strFiltrePrcp01, "Col02", "colCodeCollabo");
            // This class's own invoice filters, added after the folder filter.
            szAux = szRenvQryWhDosListeFactures(ref strXmlReadCmiArg);
            // Starts from the folder filter. Each further fragment is added only if non-empty,
            // with AjoutAndSqlWhereFrm called first on the accumulated text.
            string szRenvQrySelect_Where = szWhereDossier;
            // Strings.Len returns 0 for null as well as for an empty string, so a null fragment is
            // skipped like an empty one.
            if (Strings.Len(szAux) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQrySelect_Where);
                szRenvQrySelect_Where += szAux;
            }

            if (Strings.Len(szWhereMisFaSsFa) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQrySelect_Where);
                szRenvQrySelect_Where += szWhereMisFaSsFa;
            }

            if (Strings.Len(szWhereDossierZonesLibres) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQrySelect_Where);
                szRenvQrySelect_Where += szWhereDossierZonesLibres;
            }

            if (Strings.Len(szWhereCriteresProduction) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQrySelect_Where);
                szRenvQrySelect_Where += szWhereCriteresProduction;
            }

            if (Strings.Len(szWhereExpertComptableSignataire) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQrySelect_Where);
                szRenvQrySelect_Where += szWhereExpertComptableSignataire;
            }

            // The Where keyword is added only when some filter exists; with no filter at all the
            // query returns every invoice.
            if (Strings.Len(szRenvQrySelect_Where) > 0)
                szRenvQrySelect += Strings.Space(1) + "Where" + Strings.Space(1) +
                                   szRenvQrySelect_Where;

            // Order By.
            szRenvQrySelect += Strings.Space(1) + szRenvOrderByListeFactures01(ref strXmlReadCmiArg);

            // Renvoyer la requête.
            return szRenvQrySelect;
        }

        // Transfert des datas facture dans les différentes structures.
        private void TransfererDatasEnteteFacture(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // RAZ des structures.
            RazStructTables.RazStruTableTempFacture(strXmlReadCmiArg.strImpFactXls.strTfa);
            // The three target structures are cleared first because not every field is assigned
            // each time. viTfiEstPrelevementHorsFacture below is only set for state H, so without
            // the reset it would keep the previous invoice's value.
            RazStructTables.RazStruTableTempLigFacLibelle(strXmlReadCmiArg.strImpFactXls.strTfi);
            RazStructTables.RazStruTableTempFactureImpr(strXmlReadCmiArg.strImpFactXls.strTfp);

            // Incrémenter nombre d'enreg à traiter (tables tempFacture, tempLigFacLibelle et tempFactureImpr).
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl = strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl + 1;

            // Entête de la facture.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNoEnreg;
            // Both the identifier and the invoice reference in the temp header take facNoEnreg,
            // which is what ties the header to its label, printed-data and line rows.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNoEnregFac = strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg;
            // Entity and group codes are read by column name from the current row of rcdFacOrig.
            // They come from the Grp01 columns of the list query, so that recordset must still be
            // positioned on this invoice.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdFacOrig, "grpCodeEntite");
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdFacOrig, "grpCodeGroupe");
            // The folder code comes from the folder structure filled from the same row, not from
            // the invoice itself.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier = strXmlReadCmiArg.strImpFactXls.strDosDossier.
                vszDosCodeDossier;
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture = strXmlReadCmiArg.strImpFactXls.strFac.vFacDate;
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance = strXmlReadCmiArg.strImpFactXls.strFac.
                vFacDateEcheance;
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateReglt = strXmlReadCmiArg.strImpFactXls.strFac.
                vFacDateReglement;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNumeroFactureNum = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNumeroFacture;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaNoFacturePiece = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacNumeroPiece;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacVerrouillee;
            // From here the header fields are copied one to one from the invoice structure, each
            // Tfa field paired with the Fac field of the same meaning.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle = strXmlReadCmiArg.strImpFactXls.strFac.viFacManuelle;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLimiterFraisComplAuxFO_AC = strXmlReadCmiArg.strImpFactXls.strFac.viFacLimiterFraisComplAuxFO_AC;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN = strXmlReadCmiArg.strImpFactXls.strFac.viFacRepriseAN;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaImprAnnexeRARAFO = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacImprAnnexeRARAFO;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvecNoTVAIntra = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacAvecNoTVAIntra;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvoir = strXmlReadCmiArg.strImpFactXls.strFac.viFacAvoir;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLigneFactureTPSansNomCollabo = strXmlReadCmiArg.strImpFactXls.strFac.viFacLigneFactureTPSansNomCollabo;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaMoyPai100 = strXmlReadCmiArg.strImpFactXls.strFac.viFacMoyPai100;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat = strXmlReadCmiArg.strImpFactXls.strFac.vszFacEtat;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaModeRglt = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacModeReglement;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCompteClient = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacCompteClient;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaSectionAnalytique = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacCodeSectionAnalytique;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleAcompte = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacLibelleAcompte;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaMontantAcompte = strXmlReadCmiArg.strImpFactXls.strFac.
                vlfFacMontantAcompte;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleDeviseEtrangere = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacLibelleDeviseEtrangere;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaTauxConversionDeviseEtrangere = strXmlReadCmiArg.strImpFactXls.
                strFac.vlfFacTauxConversionDeviseEtrangere;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNombreEcheance = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNombreEcheance;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaTypeEcheance = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacTypeEcheance;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNbreJoursMoisSemEcheance = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNbreJoursMoisSemEcheance;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaInformationsBancaires = strXmlReadCmiArg.strImpFactXls.strFac.
                vszFacInformationsBancaires;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacRegltDeCeMois;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacRegltEchJourDateFacture;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacRegltDelaiReglement;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacRegltDateReglement;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaImputationAvoirPrlvt = strXmlReadCmiArg.strImpFactXls.strFac.
                vlfFacImputationAvoirPrlvt;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaFactureNonPrelevee = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacFactureNonPrelevee;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaPdfFactureElectronique = strXmlReadCmiArg.strImpFactXls.strFac.
                viFacPdfFactureElectronique;
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegroupement = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacRegroupement;
            // The two calculated-data flags are copied as read. EtatListeFacturesDataCalculees
            // tests the same flags in the earlier pass to decide whether to recompute.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaDatasCalculeesRenseignees = strXmlReadCmiArg.strImpFactXls.strFac.viFacDatasCalculeesRenseignees;
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaDatasCalculeesFactureTVA = strXmlReadCmiArg.strImpFactXls.strFac.viFacDatasCalculeesFactureTVA;
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeJournalComptabilisation = strXmlReadCmiArg.strImpFactXls.strFac.vszFacCodeJournalComptabilisation;
            // The GUID keeps a reference from the temp header to the source invoice.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac = strXmlReadCmiArg.strImpFactXls.strFac.vszFacGuid;
            // Libellé de la facture.
            strXmlReadCmiArg.strImpFactXls.strTfi.vlTfiIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNoEnreg;
            // Title, label, comment and footer come from the invoice-label structure filled from
            // the Fab01 columns.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiTitre = strXmlReadCmiArg.strImpFactXls.strFab.vszFabTitre;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelle = strXmlReadCmiArg.strImpFactXls.strFab.vszFabLibelle;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentaire = strXmlReadCmiArg.strImpFactXls.strFab.
                vszFabCommentaire;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiPiedFacture = strXmlReadCmiArg.strImpFactXls.strFab.
                vszFabPiedFacture;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleComptabilisation =
                strXmlReadCmiArg.strImpFactXls.strFab.vszFabLibelleComptabilisation;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiErreur = strXmlReadCmiArg.strImpFactXls.strFab.vszFabErreur;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentairePrlvt =
                strXmlReadCmiArg.strImpFactXls.strFab.vszFabCommentairePrlvt;
            // Libellé de la facture imprimée.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliTitre = strXmlReadCmiArg.strImpFactXls.strFli.vszFliTitre;
            // The Fli fields carry the printed versions of the same labels, kept in separate Tfi
            // fields next to the Fab ones.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliLibelle = strXmlReadCmiArg.strImpFactXls.strFli.
                vszFliLibelle;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliCommentaire = strXmlReadCmiArg.strImpFactXls.strFli.
                vszFliCommentaire;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliPiedFacture = strXmlReadCmiArg.strImpFactXls.strFli.
                vszFliPiedFacture;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliInformationsGeneralesFacture = strXmlReadCmiArg.strImpFactXls.
                strFli.vszFliInformationsGeneralesFacture;
            // Libellé de la première ligne de la facture.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleFirstLigneFacture = strXmlReadCmiArg.strImpFactXls.
                strLfaFirst.vszLfaLibelle;
            // Libellé de l'état de la facture.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleEtatFacture =
                ClassesDAO.Factures01.szRenvNoPieceEtatFacture(ref strXmlReadCmiArg.strImpFactXls.strFac);
            // The flag is set only when the state is H. For any other state it keeps the value
            // left by the reset at the start of this method.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strFac.vszFacEtat) == "H") strXmlReadCmiArg.strImpFactXls.
                strTfi.viTfiEstPrelevementHorsFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            // GUIDs of the invoice and of both label rows are kept so each temp label row can be
            // traced back to its sources.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFac = strXmlReadCmiArg.strImpFactXls.strFac.vszFacGuid;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFli = strXmlReadCmiArg.strImpFactXls.strFli.vszFliGuid;
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFab = strXmlReadCmiArg.strImpFactXls.strFab.vszFabGuid;
            // Donnees calculees de la facture provenant de la facture imprimée.
            strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNoEnreg;
            // The amounts and texts for the printed-data temp table are copied as read from the
            // Fai01 columns of the current row, with no calculation here.
            strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpNoEnregFac = strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg;
            strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalHT = strXmlReadCmiArg.strImpFactXls.strFai.
                vlfFaiMontantTotalHT;
            strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTVA = strXmlReadCmiArg.strImpFactXls.strFai.
                vlfFaiMontantTotalTVA;
            strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTTC = strXmlReadCmiArg.strImpFactXls.strFai.
                vlfFaiMontantTotalTTC;
            // Amount due is copied separately from the TTC total, so a temp row can show different
            // totals and amounts due.
            strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantDu = strXmlReadCmiArg.strImpFactXls.strFai.vlfFaiMontantDu;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpConditionReglement = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiConditionReglement;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpModeTVA = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiModeTVA;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibelleSocieteCapitalEuros =
                strXmlReadCmiArg.strImpFactXls.strFai.vszFaiLibelleSocieteCapitalEuros;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMillesime = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiMillesime;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNomBanqueDossier = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiNomBanqueDossier;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresseBanqueDossier = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiAdresseBanqueDossier;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpIBANFormate = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiIBANFormate;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRIBFormate = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiRIBFormate;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse1 = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiAdresse1;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse2 = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiAdresse2;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse3 = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiAdresse3;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpCodePostal = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiCodePostal;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpVille = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiVille;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibellePays = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiLibellePays;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRaisonSocialeDossier = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiRaisonSocialeDossier;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpActiviteClient = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiActiviteClient;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNoTVAIntraClient = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiNoTVAIntraClient;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpEcheancier12Mois = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiEcheancier12Mois;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpTotalTTCLettre = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiTotalTTCLettre;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMontantDuLettre = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiMontantDuLettre;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRUMMandatSepa = strXmlReadCmiArg.strImpFactXls.strFai.
                vszFaiRUMMandatSepa;
            strXmlReadCmiArg.strImpFactXls.strTfp.vTfpDateSignatureMandatSepa = strXmlReadCmiArg.strImpFactXls.strFai.
                vFaiDateSignatureMandatSepa;
            // GUIDs of the invoice and its printed-data row keep the link back to their sources.
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFac = strXmlReadCmiArg.strImpFactXls.strFac.vszFacGuid;
            strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFai = strXmlReadCmiArg.strImpFactXls.strFai.vszFaiGuid;

            // Rajouter un enreg dans les tables temporaires.
            RecupXlsFactures01.AddOneEnregInTempFacture(ref strXmlReadCmiArg);
            // The Add calls come after every structure is filled. Each appends one row per invoice
            // to its temp table, in header, label, printed-data order.
            RecupXlsFactures01.AddOneEnregInTempLigFacLibelle(ref strXmlReadCmiArg);
            RecupXlsFactures01.AddOneEnregInTempFactureImpr(ref strXmlReadCmiArg);
        }

        // Transfert des datas lignes facture dans les structures.
        private void TransfererDatasLignesFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // RAZ des structures.
            RazStructTables.RazStruTableTempLigneFacture(strXmlReadCmiArg.strImpFactXls.strTfl);

            // Incrémenter nombre d'enreg à traiter (tables tempLigneFacture).
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfl = strXmlReadCmiArg.strImpFactXls.lNoEnregTfl + 1;

            // Lignes de la facture.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strFac.
                vlFacNoEnreg;
            // A temp line carries both the invoice record number and its own line record number,
            // which links it to the header rows written for the same invoice.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregFac = strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregLfa = strXmlReadCmiArg.strImpFactXls.strLfa.vlLfaNoEnreg;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflRang = strXmlReadCmiArg.strImpFactXls.strLfa.vlLfaRang;
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeStatistique = strXmlReadCmiArg.strImpFactXls.strLfa.
                vszLfaCodeStatistique;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNumeroOrdre = strXmlReadCmiArg.strImpFactXls.strLfa.
                vlLfaNumeroOrdre;
            // Codes and mission labels are read by column name from rcdLfaOrig, whose select list
            // in RemplitTablesTempLignesFactures provides exactly these names; renaming a column
            // there requires the same change here.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "grpCodeEntite");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "grpCodeGroupe");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "misCodeDossier");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "micCodeMission");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "micLibelleMission");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "misCodeMillesime");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, "cafCodeCategorie");
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleLigne = strXmlReadCmiArg.strImpFactXls.strLfa.
                vszLfaLibelle;
            // Quantity, unit price and HT amount are copied as stored; the HT amount is not
            // recomputed from quantity times price.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflNombre = strXmlReadCmiArg.strImpFactXls.strLfa.vlfLfaNombre;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflPrixUnitaire = strXmlReadCmiArg.strImpFactXls.strLfa.
                vlfLfaPrixUnitaire;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantHT = strXmlReadCmiArg.strImpFactXls.strLfa.vlfLfaMontant;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflTauxTVA = strXmlReadCmiArg.strImpFactXls.strLfa.vlfLfaTauxTVA;
            // The VAT amount is derived as rate / 100 times the HT amount, with a null rate or
            // amount taken as zero. For example a rate of 20 on an amount of 150 gives 30.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantTVA = ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(
                ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strImpFactXls.strLfa.vlfLfaTauxTVA) / 100 *
                ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strImpFactXls.strLfa.vlfLfaMontant));
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCompte = strXmlReadCmiArg.strImpFactXls.strLfa.vszLfaCompte;
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflSectionAnalytique = strXmlReadCmiArg.strImpFactXls.strLfa.
                vszLfaCodeSectionAnalytique;
            // Commentaire de la ligne facture.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCommmentaire = strXmlReadCmiArg.strImpFactXls.strCof.
                vszCofCodeCommentaire;
            // Comment fields come from the Cof01 columns, which are left-joined, so a line without
            // a comment is still copied.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleCommmentaire = strXmlReadCmiArg.strImpFactXls.strCof.
                vszCofLibelleCommentaire;
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidFac = strXmlReadCmiArg.strImpFactXls.strFac.vszFacGuid;
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa = strXmlReadCmiArg.strImpFactXls.strLfa.vszLfaGuid;
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidCof = strXmlReadCmiArg.strImpFactXls.strCof.vszCofGuid;
            // The generation, annex and origin flags are copied unchanged from the source line.
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflGenerFactu = strXmlReadCmiArg.strImpFactXls.strLfa.viLfaGenerFactu;
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflImprAnnexe = strXmlReadCmiArg.strImpFactXls.strLfa.viLfaImprAnnexe;
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflOrigLigneTP_RAFO = strXmlReadCmiArg.strImpFactXls.strLfa.
                viLfaOrigLigneTP_RAFO;
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantEnDeviseEtrangere = strXmlReadCmiArg.strImpFactXls.strLfa.
                vlfLfaMontantEnDeviseEtrangere;

            // Rajouter un enreg dans les tables temporaires.
            RecupXlsFactures01.AddOneEnregInTempLigneFacture(ref strXmlReadCmiArg);
        }

        // Remplissage des tables temporaires datas lignes factures.
        private void RemplitTablesTempLignesFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Runs once per invoice, called from inside the invoice loop. rcdLfaOrig is reopened
            // and closed for each invoice.
            string szReq;

            // Requête select.
            szReq = "Select Lfa01.*, Cof01.*, Caf01.cafCodeCategorie, ";
            // These Mis01 and Caf01 columns are the ones TransfererDatasLignesFactures reads by
            // name.
            szReq += "Mis01.grpCodeEntite, Mis01.grpCodeGroupe, Mis01.misCodeDossier, ";
            szReq += "Mis01.micCodeMission, Mis01.micLibelleMission, Mis01.misCodeMillesime ";
            szReq += "From LignesFactures As Lfa01 ";
            // An inner join, so a line whose mission is not found in viewMissions02 is not copied
            // to the temp table.
            szReq += "Inner Join viewMissions02 As Mis01 On (Mis01.misNoEnreg = Lfa01.lfaNoEnregMis) ";
            // Left joins keep lines with no comment or no category.
            szReq += "Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof) ";
            szReq += "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
            szReq += "Where Lfa01.lfaNoEnregFac = ";
            // Reads strFac.vlFacNoEnreg, so the invoice structure must already hold the current
            // invoice; RemplitTablesTempFactures fills it before calling this method.
            szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg, false);

            // Ouvrir une requête SQL Server.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, szReq,
                                                     strXmlReadCmiArg.strArg);

            // Parcours des enregs en table magasin issus du recordset.
            if (strXmlReadCmiArg.strImpFactXls.rcdLfaOrig.RecordCount > 0)
            {
                // Revenir au premier enreg.
                strXmlReadCmiArg.strImpFactXls.rcdLfaOrig.MoveFirst();
                // The loop ends when the recordset reaches EOF. Each row first fills the line and
                // comment structures, then is transferred, and only then moves on.
                bool exit = false;
                while (!exit)
                {
                    // Vérifier si fin de boucle.
                    if (!(strXmlReadCmiArg.strImpFactXls.rcdLfaOrig.EOF))
                    {
                        // Récupération des datas de la ligne facture do de la facture.
                        ClassesDAO.RensStructTables.RensStruTableLignesFactures(
                            strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, strXmlReadCmiArg.strImpFactXls.strLfa);
                        // Récupération des datas du commentaire de la ligne facture.
                        ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(
                            strXmlReadCmiArg.strImpFactXls.rcdLfaOrig, strXmlReadCmiArg.strImpFactXls.strCof);

                        // Transfert des datas dans les structures.
                        TransfererDatasLignesFactures(ref strXmlReadCmiArg);

                        // Passage à l'enreg suivant.
                        strXmlReadCmiArg.strImpFactXls.rcdLfaOrig.MoveNext();
                    }
                    else
                        exit = true;
                }
            }

            // Fermer le recordset.
            strXmlReadCmiArg.strImpFactXls.rcdLfaOrig.Close();
        }

        // Remplissage des tables temporaires factures.
        private void RemplitTablesTempFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Uses the same query as EtatListeFacturesDataCalculees, so this pass reads the same
            // invoices again.
            string szReq;

            // Requête select.
            szReq = szRenvQryForRptListeFactures(ref strXmlReadCmiArg);

            // Ouvrir une requête SQL Server.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.strImpFactXls.rcdFacOrig, szReq,
                                                     strXmlReadCmiArg.strArg);

            // Parcours des enregs en table magasin issus du recordset.
            if (strXmlReadCmiArg.strImpFactXls.rcdFacOrig.RecordCount > 0)
            {
                // Revenir au premier enreg.
                strXmlReadCmiArg.strImpFactXls.rcdFacOrig.MoveFirst();
                // Order matters for each row. The structures are filled from the row first, then
                // the first line and first mission are looked up by facNoEnreg, then the header is
                // written, and only then are the lines loaded, since they filter on
                // strFac.vlFacNoEnreg.
                bool exit = false;
                while (!exit)
                {
                    // Vérifier si fin de boucle.
                    if (!(strXmlReadCmiArg.strImpFactXls.rcdFacOrig.EOF))
                    {
                        // Récupération des datas de la facture.
                        ClassesDAO.RensStructTables.RensStruTableFactures(strXmlReadCmiArg.strImpFactXls.rcdFacOrig,
                                                                          strXmlReadCmiArg.strImpFactXls.strFac);
                        // Récupération des datas des libellés de la facture.
                        ClassesDAO.RensStructTables.RensStruTableFactureLibelle(
                            strXmlReadCmiArg.strImpFactXls.rcdFacOrig, strXmlReadCmiArg.strImpFactXls.strFab);
                        // Récupération des datas des libellés de la facture imprimée.
                        ClassesDAO.RensStructTables.RensStruTableFactureLibelleImpr(
                            strXmlReadCmiArg.strImpFactXls.rcdFacOrig, strXmlReadCmiArg.strImpFactXls.strFli);
                        // Récupération des datas de la facture imprimée.
                        ClassesDAO.RensStructTables.RensStruTableFactureImpr(strXmlReadCmiArg.strImpFactXls.rcdFacOrig,
                                                                             strXmlReadCmiArg.strImpFactXls.strFai);
                        // Récupération des datas du dossier.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(strXmlReadCmiArg.strImpFactXls.rcdFacOrig,
                                                                          strXmlReadCmiArg.strImpFactXls.strDosDossier);
                        // Récupérer la première ligne facture.
                        ClassesDAO.RechEnregTables.bRechEnregRechFirstLignesFacturesWithNoEnreg(
                            strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.strLfaFirst,
                            strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg);
                        // Récupérer la première mission associée à la facture en cours.
                        ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strXmlReadCmiArg.strArg,
                            strXmlReadCmiArg.strImpFactXls.strMisFirst, strXmlReadCmiArg.strImpFactXls.strMiaFirst,
                            strXmlReadCmiArg.strImpFactXls.strMicFirst, strXmlReadCmiArg.strImpFactXls.strMimFirst,
                            strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg);

                        // Transfert des datas dans les structures.
                        TransfererDatasEnteteFacture(ref strXmlReadCmiArg);

                        // Remplissage tables temporaires lignes factures.
                        RemplitTablesTempLignesFactures(ref strXmlReadCmiArg);

                        // Passage à l'enreg suivant.
                        strXmlReadCmiArg.strImpFactXls.rcdFacOrig.MoveNext();
                    }
                    else
                        exit = true;
                }
            }

            // Fermer le recordset.
            strXmlReadCmiArg.strImpFactXls.rcdFacOrig.Close();
        }

        // Méthode qui crée les données calculées pour les infos de la facture VS les enreg fac trétés.
        private void EtatListeFacturesDataCalculees(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // First pass over the invoice list. It also sets bExisteFactures, which decides
            // whether the copy pass runs at all.
            string szReq;

            // Structure mouli.
            StruMouli strMoulix = new StruMouli(ArgumentsDAO, ClassesDAO);
            // The structure is built and initialised once before the loop; only its strArg is
            // used, and it is refreshed from the caller's argument for each invoice that needs
            // recomputing.
            strMoulix.Initialize();

            // Requête select.
            szReq = szRenvQryForRptListeFactures(ref strXmlReadCmiArg);

            // Ouvrir une requête SQL Server.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.strImpFactXls.rcdFacOrig, szReq,
                                                     strXmlReadCmiArg.strArg);

            // Parcours des enregs en table magasin issus du recordset.
            if (strXmlReadCmiArg.strImpFactXls.rcdFacOrig.RecordCount > 0)
            {
                // Revenir au premier enreg.
                strXmlReadCmiArg.strImpFactXls.rcdFacOrig.MoveFirst();
                // Walks the rows until EOF, reading only the invoice fields.
                bool exit = false;
                while (!exit)
                {
                    // Vérifier si fin de boucle.
                    if (!(strXmlReadCmiArg.strImpFactXls.rcdFacOrig.EOF))
                    {
                        // Set to true for each row read and never set false in this method, so
                        // after the loop it shows that at least one row was read.
                        strXmlReadCmiArg.strImpFactXls.bExisteFactures = true;
                        // Récupération des datas de la facture.
                        ClassesDAO.RensStructTables.RensStruTableFactures(strXmlReadCmiArg.strImpFactXls.rcdFacOrig,
                                                                          strXmlReadCmiArg.strImpFactXls.strFac);

                        // Recomputes when either flag is not true; an invoice is skipped only when
                        // both flags are true. For example flags 1 and 0 still trigger the
                        // calculation.
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strXmlReadCmiArg.strImpFactXls.strFac.
                            viFacDatasCalculeesRenseignees) || !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                strXmlReadCmiArg.strImpFactXls.strFac.viFacDatasCalculeesFactureTVA))
                        {
                            // Mettre à jour la structure mouli avec la stru arg.
                            strMoulix.strArg = strXmlReadCmiArg.strArg;

                            // Mettre à jour les données calculées de la facture passée en argument.
                            ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(strMoulix.strArg, false, false,
                                false, EnumLoadFileXml.Yes, true, strXmlReadCmiArg.strImpFactXls.strFac.vlFacNoEnreg);
                        }

                        // Passage à l'enreg suivant.
                        strXmlReadCmiArg.strImpFactXls.rcdFacOrig.MoveNext();
                    }
                    else
                        exit = true;
                }
            }

            // Fermer le recordset.
            strXmlReadCmiArg.strImpFactXls.rcdFacOrig.Close();
        }

        // Méthode de lancement remplissage tables temporaires factures.
        public void LancerRemplitTablesTempFacturesWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            // A new working structure is created on every call. The caller's arguments and filters
            // are copied into it after Initialize and then drive the connection and every filter
            // in this class.
            StruXmlReadCmi strXmlReadCmi = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmi.Initialize();
            strXmlReadCmi.strArg = strTbaTbqArg.strArg;
            strXmlReadCmi.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strXmlReadCmi.strReadXml.iTypeTrait = 14;

            // Ouvrir bases de données.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmi.strArg, 3,
                                                         EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Initialisation zone de statut.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            // Suppression du contenu des tables temporaires.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Préparer import des lignes de l'écriture.
            RecupXlsFactures01.PreparerImportDatasForXlsAndXml(ref strXmlReadCmi, "IMPR_LISTE_FACTURES");

            // Importer le fichier Xml correspondant à la facture.
            RecupXlsFactures01.PreparerImportFacturesViaXmlOrXls(ref strXmlReadCmi);

            // Méthode qui crée les données calculées pour les infos de la facture VS les enreg fac trétés.
            EtatListeFacturesDataCalculees(ref strXmlReadCmi);

            // The copy pass and the label updates run only when the first pass read at least one
            // invoice. Closing the recordsets and the base, and setting the application code for
            // the caller, happen in every case.
            if (strXmlReadCmi.strImpFactXls.bExisteFactures)
            {
                // Remplissage des tables temporaires factures.
                RemplitTablesTempFactures(ref strXmlReadCmi);

                // Mettre à jour les libellés des entités, dossiers et groupes.
                RensFieldsInTempFacture(ref strXmlReadCmi);
            }

            // Fermer RecordSets.
            RecupXlsFactures01.CloseRecordSetRcdDestImportFacturesViaXmlOrXls(ref strXmlReadCmi);

            // Fermeture base de données
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmi.strArg.strTbaSql);

            // Mettre à jour le code application pour récupérer le résultat des tables temp dans trm2.
            strTbaTbqArg.vszCodeApplicationForTfaTrm = "IMPR_LISTE_FACTURES";
        }
    }
}
