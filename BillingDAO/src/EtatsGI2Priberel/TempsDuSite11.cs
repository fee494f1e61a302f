/*
 * Prints a listing of dossiers and their missions from the ListeDossiersMissions view into an
 * output file built from templates, using one filter value to choose between the Production,
 * Prospect and Devis layouts. LancerImpressionListeDosProductionProspect prepares a
 * StruTempsDuSite and opens the database. OpenRecordSetListeDossier02And01 then builds the SELECT
 * from the filter structure, using the WHERE and ORDER BY helpers, and ImprimerListeDossier02
 * walks the resulting rows. For each row the mission is looked up, its fee amount and budgeted
 * hours are computed and one line is written. The running totals and the mission count kept in
 * strRuptTempsDuSite feed the closing rows. All state travels in the StruTempsDuSite passed by
 * reference, so the header, the lines and the footer must be written in that order into the same
 * output.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Holds only the two DAO helpers and an object built from them in the constructor. Each run
    /// gets its own StruTempsDuSite, created in LancerImpressionListeDosProductionProspect, so no
    /// per-run value is kept in these properties between calls.
    /// </summary>
    public class TempsDuSite11
    {
        /// <summary>
        /// Source of the filter structure strFiltrePrcp01 and of the data handed to
        /// AppliFiltrePrcp01 when a print run starts.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to every helper used here: SQL text building (Library), database access
        /// (LibraryBdd), record lookups (RechEnregTables), template output (ImprFact01) and the
        /// configured folder paths.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores both helpers and builds a RenvQrySelectCtrl01 from the same pair.
        /// </summary>
        public TempsDuSite11(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns an ORDER BY fragment that starts with a space, so it can be appended straight
        /// after the FROM or WHERE text. Both sides of each comparison are upper-cased, so the
        /// match ignores case. For example, "raison sociale" gives " Order By dosRaisonSociale,
        /// dosCodeDossier". The trailing code column orders dossiers that share a name, and any
        /// option not listed falls back to dosCodeDossier alone.
        /// </summary>
        private string szRenvOrderByListeDossier02And01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szOrderBy = " Order By ";
            string szCritereTri = Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.szCritereTriForEtat));

            if (szCritereTri == Strings.UCase("Code dossier"))
            {
                szOrderBy = szOrderBy + "dosCodeDossier";
            }
            else if (szCritereTri == Strings.UCase("Raison sociale"))
            {
                szOrderBy = szOrderBy + "dosRaisonSociale, dosCodeDossier";
            }
            else if (szCritereTri == Strings.UCase("Nom dossier"))
            {
                szOrderBy = szOrderBy + "dosNomDossier, dosCodeDossier";
            }
            else
            {
                szOrderBy = szOrderBy + "dosCodeDossier";
            }

            return szOrderBy;
        }

        /// <summary>
        /// Builds the filter text without the WHERE keyword, starting from an empty string and
        /// passing it through each helper, which returns the extended text. Header fields come
        /// first as equality tests, then the grid options. In the grid options each viGrp value
        /// chooses between no condition, one value or a range. The caller adds WHERE only when the
        /// returned text is non-empty.
        /// </summary>
        private string szRenvQryWhereListeDossier02And01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szStrWhere;
            string szChampsCase;

            szStrWhere = "";

            //--------------------------------------
            //--paramètres liés à l'entête
            //--------------------------------------
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosResponsableDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "misResponsableMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "grpCodeEntite", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "codeExpertComptableSignataire", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "misCollaborateurMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "groupeDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosFormeJuridique", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosStatutFiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszStatutFiscal, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosRegimeFiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszRegimeFiscal, "=", true, true);
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "micCodeMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, "=", true, true);
            // The closing date uses the date variant of the helper, not the string one, so it is
            // written as a date condition rather than as quoted text.
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldDateClauseWhere(szStrWhere, "dosDateCloture", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002, "=", true, true);

            //les mots clé ont étais supprimer suite au problème de requète (ex:complémentaire voyait des requètes comme complémentaire, complémentaires, incomplémentaire...)
            szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosActivite", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszActiviteDossierFrm, "=", true, true);

            //--------------------------------------
            //--paramètres liés à la grille
            //--------------------------------------
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
            {
                // Option 2 of the billing group filter tests a single group code. The test is
                // skipped when that code is null, so choosing the option without a code adds no
                // condition.
                case 2:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                    {
                        // AjoutAndSqlWhereFrm works on szStrWhere by reference and is called
                        // before every hand-built condition, joining it to whatever text is
                        // already there.
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "grpCodeGroupe = " + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                    }

                    break;
                // Option 3 is a range whose bounds are tested separately. With both codes set, two
                // conditions are added; with only the start code, the range has no upper limit;
                // with neither, nothing is added.
                case 3:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "grpCodeGroupe >=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                    }

                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "grpCodeGroupe <=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                    }

                    break;
            }

            // The dossier code uses the same scheme: 2 for one value, 3 for a range. Any other
            // option value leaves the dossier code unrestricted.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case 2:
                    this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                    szStrWhere = szStrWhere + "dosCodeDossier = " + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    break;
                case 3:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "dosCodeDossier >=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }

                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "dosCodeDossier <=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }

                    break;
            }

            // Mission code filter using the same one-value or range scheme, with each bound added
            // only when it is not null.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
            {
                case 2:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "micCodeMission = " + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                    }

                    break;
                case 3:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "micCodeMission >=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                    }

                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "micCodeMission <=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                    }

                    break;
            }

            // Millésime filter on misCodeMillesime, following the same one-value or range pattern
            // as the codes above.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
            {
                case 2:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "misCodeMillesime = " + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                    }

                    break;
                case 3:
                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "misCodeMillesime >=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                    }

                    if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szStrWhere);
                        szStrWhere = szStrWhere + "misCodeMillesime <=" + Strings.Space(1) + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                    }

                    break;
            }

            // Archive filter: option 1 keeps dossiers whose dosArchive is false and option 2 keeps
            // archived ones. Any other value keeps both.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "dosArchive", false, "=", true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "dosArchive", true, "=", true);
                    break;
            }

            // dosType filter. It is driven by the same value that picks the report title and
            // templates in the print methods: 1 gives Production, 2 Prospect, 4 Devis. Other
            // values add no type condition.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosType", "Production", "=", true, true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosType", "Prospect", "=", true, true);
                    break;
                case 4:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, "dosType", "Devis", "=", true, true);
                    break;
            }

            // Transfer flag: option 1 keeps missions with misTransferee false, option 2 those with
            // true, and any other value applies no filter.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misTransferee", false, "=", true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misTransferee", true, "=", true);
                    break;
            }

            // The column name is held in a variable because every case of the following switch
            // tests this same column.
            szChampsCase = "misTypeGestionBudgetMission";

            // Budget management type: options 1 to 3 each compare misTypeGestionBudgetMission with
            // one stored code. Values outside the listed cases add no condition.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, szChampsCase, "PRIBEREL_DETAILLE", "=", true, true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, szChampsCase, "PRIBEREL_GLOBAL", "=", true, true);
                    break;
                case 3:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, szChampsCase, "PRIBEREL_SANS", "=", true, true);
                    break;
                case 4:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldStringClauseWhere(szStrWhere, szChampsCase, "", "=", true, true);
                    break;
            }

            // Production/billing flag: option 1 requires misProductionFacturation false, option 2
            // true, and anything else leaves it free.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionProductionFacturation)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misProductionFacturation", false, "=", true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misProductionFacturation", true, "=", true);
                    break;
            }

            // Lock flag on misVerrouillee, with the same 1 = false, 2 = true convention.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misVerrouillee", false, "=", true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misVerrouillee", true, "=", true);
                    break;
            }

            // Closed flag on misCloture, with the same 1 = false, 2 = true convention; it is the
            // last condition appended.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture)
            {
                case 1:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misCloture", false, "=", true);
                    break;
                case 2:
                    szStrWhere = this.ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szStrWhere, "misCloture", true, "=", true);
                    break;
            }

            // Returned without the WHERE keyword, which OpenRecordSetListeDossier02And01 adds.
            return szStrWhere;
        }


        /// <summary>
        /// Builds the listing query and opens it into strTempsDuSiteArg.rcdTempsADO. With
        /// bOnlyListeDossiersArg false, the mission key misNoEnreg and the fee
        /// miaMontantHonorairesLettreMission are selected as well. The print loop reads both of
        /// these, and LancerImpressionListeDosProductionProspect passes false. With true, only
        /// dossier columns are selected.
        /// </summary>
        public void OpenRecordSetListeDossier02And01(ref StruTempsDuSite strTempsDuSiteArg, bool bOnlyListeDossiersArg)
        {
            string szQRY;
            string szQRYWhere;

            szQRY = "Select Distinct ";

            if (!bOnlyListeDossiersArg)
            {
                szQRY = szQRY + "misNoEnreg, miaMontantHonorairesLettreMission, ";
            }

            szQRY = szQRY + "dosCodeDossier, dosRaisonSociale, dosNomDossier, dosFormeJuridique, ";
            szQRY = szQRY + "dosAdresse1, dosCodePostal, dosVille, dosActivite, dosApe, dosDateCloture, ";
            szQRY = szQRY + "dosAdresse2, dosAdresse3, dosTelephone, dosFax, ";
            szQRY = szQRY + "dosDateSortieClient, dosDateEntreeClient, ";
            szQRY = szQRY + "doqEstPersonnePhysiqueDossier, doqCiviliteRoleDossier, ";
            szQRY = szQRY + "dosResponsableEntrepriseDossier, dosStatutFiscal, dosRegimeFiscal, dosArchive ";
            // Each fragment ends with a space so the next piece, here the FROM clause, does not
            // run into the previous column name.
            szQRY = szQRY + "From ListeDossiersMissions ";

            // The filter is built from the same structure, passed by reference, that later drives
            // the titles and templates.
            szQRYWhere = this.szRenvQryWhereListeDossier02And01(ref strTempsDuSiteArg);

            // WHERE is added only for a non-empty filter; an empty one lists every row of the
            // view. Example of the final text: "Select Distinct misNoEnreg, ... From
            // ListeDossiersMissions  Where <filter> Order By dosCodeDossier".
            if (Strings.Len(szQRYWhere) > 0)
            {
                szQRY = szQRY + Strings.Space(1) + "Where" + Strings.Space(1) + szQRYWhere;
            }

            // The ORDER BY fragment brings its own leading space, so it can follow either FROM or
            // WHERE directly.
            szQRY = szQRY + this.szRenvOrderByListeDossier02And01(ref strTempsDuSiteArg);
            // The recordset is opened inside the shared structure, where the print methods read
            // it. The connection must already be open; LancerImpressionListeDosProductionProspect
            // opens it before calling this.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQRY, strTempsDuSiteArg.strArg);
        }


        /// <summary>
        /// Builds the one-line selection summary printed under the column headings and stores it in
        /// strRuptTempsDuSite.szSelectionEntete, where ImprimerDebutDocumentListeDossier02 picks it
        /// up. Each szRenvSelection call takes a label, a value and the text built so far, and
        /// returns the extended text.
        /// </summary>
        public void RenvSelectionForEnteteEtatListeDossier02And01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            string szRetour;
            TableMissionCode TabMissionCode = new TableMissionCode();
            TableCollaborateurs TabCollaborateurs = new TableCollaborateurs();

            szRetour = "";
            // The legal form, tax status and tax regime are shown as the raw filter values,
            // without any table lookup.
            szRetour = this.ClassesDAO.Library.szRenvSelection("Forme juridique", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique, szRetour);
            szRetour = this.ClassesDAO.Library.szRenvSelection("Statut fiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszStatutFiscal, szRetour);
            szRetour = this.ClassesDAO.Library.szRenvSelection("Regime fiscal", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszRegimeFiscal, szRetour);

            // The mission is shown by its label, not its code, and only when the code is found in
            // the mission table.
            TabMissionCode.vszMicCodeMission = strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission;

            if (this.ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCode(strTempsDuSiteArg.strArg, TabMissionCode) == true)
            {
                szRetour = this.ClassesDAO.Library.szRenvSelection("Mission", this.ClassesDAO.CopyLibrary.szNullVide(TabMissionCode.vszMicLibelleMission), szRetour);
            }

            // The closing date is added only when the filter holds one.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002) == false)
            {
                szRetour = this.ClassesDAO.Library.szRenvSelection("Date clôture", this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002), szRetour);
            }

            // The same TabCollaborateurs object serves both collaborator lookups. Its code is
            // overwritten before the second search, for the mission manager.
            TabCollaborateurs.vszColCodeCollabo = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strTempsDuSiteArg.strArg, TabCollaborateurs) == true)
            {
                szRetour = this.ClassesDAO.Library.szRenvSelection("Rsp dossier", this.ClassesDAO.CopyLibrary.szNullVide(TabCollaborateurs.vszColNomCollabo), szRetour);
            }

            TabCollaborateurs.vszColCodeCollabo = strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01;
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strTempsDuSiteArg.strArg, TabCollaborateurs) == true)
            {
                szRetour = this.ClassesDAO.Library.szRenvSelection("Rsp mission", this.ClassesDAO.CopyLibrary.szNullVide(TabCollaborateurs.vszColNomCollabo), szRetour);
            }

            // With no criterion at all, the default sentence is used; otherwise the collected
            // pairs get the "Selection : " prefix. For example, with only a tax status set, the
            // header reads that prefix followed by the one label and value.
            if (szRetour == "")
            {
                szRetour = "Sélection tous critères confondus";
            }
            else
            {
                szRetour = "Selection : " + szRetour;
            }

            // Stored rather than returned because the header printer reads it from the structure
            // right after this call.
            strTempsDuSiteArg.strRuptTempsDuSite.szSelectionEntete = szRetour;
        }


        //---------------------
        //PRIVATE
        //---------------------
        private void ImprimerDebutDocumentListeDossier02(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Writes the start of the output in this order: the generic header template, the
            // listing templates with substituted variables, the column headings for the chosen
            // dossier type and the selection line. EcrireFichierPSTransforme takes each template
            // from szPathPSOrigine and szFileNamePSOrigine and writes it to the destination set at
            // launch, so the order of these calls is the order of the output.
            TableDossiers TabDossier = new TableDossiers();

            //les déclarations PRIVATE
            string szEtatPaySortieStI2;
            string szCommentaire;
            string szEtat;
            string szCodeDossier;
            int lCpteur;

            // szEtat stays empty when the type option is not 1, 2 or 4, which gives a blank title.
            szEtat = "";

            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    szEtat = "Lettre de mission : liste des dossiers production";
                    break;
                case 2:
                    szEtat = "Lettre de mission : liste des dossiers prospects";
                    break;
                case 4:
                    szEtat = "Lettre de mission : liste des dossiers devis";
                    break;
            }

            // The comment text comes from the billing elements helper, which reads the whole
            // filter structure by reference.
            szCommentaire = this.ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(ref strTempsDuSiteArg.strFiltrePrcp01);

            // The header names the entity chosen in the filter and falls back to the dossier code
            // when the entity code is empty.
            szEtatPaySortieStI2 = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szEtatPaySortieStI2)) == 0)
            {
                szEtatPaySortieStI2 = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            }
            TabDossier.vszDosCodeDossier = szEtatPaySortieStI2;

            // The lookup's return value is not tested. The name and raison sociale read from
            // TabDossier go through szNullVide before being combined with the code.
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, TabDossier);
            
            // The same combined text is later put into three header variables: dossier, auteur and
            // dosRs.
            szCodeDossier = this.ClassesDAO.Library.szRenvChaineWith3Chaines(
                this.ClassesDAO.CopyLibrary.szNullVide(TabDossier.vszDosNomDossier), 
                this.ClassesDAO.CopyLibrary.szNullVide(TabDossier.vszDosRaisonSociale), 
                szEtatPaySortieStI2
            );


            //--ouverture du fichier PS et entete
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // entete.ps is taken from the root print folder and written with freshly cleared
            // arrays, so it receives no variable values.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // The arrays are cleared again before the substitution table is filled; that table is
            // consumed only by the listing.ps write further down.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            // The counter restarts at 0. lRenvCpteurPlusUn advances it by reference before each
            // name is set, and the following line reads lCpteur to put the content into the same
            // slot. Thirteen name and content pairs are filled this way.
            lCpteur = 0;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = szCommentaire;

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = szEtat;

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = szCodeDossier;

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "auteur";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = szCodeDossier;

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = szCodeDossier;

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dateDuJour";
            // Three variables (dateDuJour, editeLe, dateEdition) carry today's date, all formatted
            // by the same date helper.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.CopyLibrary.vDateJour());

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dateDebut";
            // The period bounds come from the header part of the filter, not from the mission
            // records.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats();

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "deviseVALBEDOR";
            // deviseVALBEDOR wraps the currency label in parentheses, with an "s" added. For
            // example, a label "euro" would give " (en euros)" with a leading space.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = Strings.Space(1) + "(en " + this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";

            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)].szNameVariable = "nomApplication";
            // nomApplication is a fixed text with a leading space, so it can follow another word
            // in the template.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lCpteur].szContenuVariable = " (Gestion cabinet)";

            // listing.ps comes from the gestion2 subfolder. szRajouteAntiBarre is applied to the
            // base path before the subfolder name is appended.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // Cleared right after listing.ps, so texte2.ps below gets no variables.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "texte2.ps";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            // Column headings template chosen by dossier type: option 1 uses the production file,
            // and options 2 and 4 share the prospect file.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dosLMProd";
                    break;
                case 2:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dosLMProsp";
                    break;
                case 4:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dosLMProsp";
                    break;
            }

            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // The selection text is built at this point so it can be printed directly below the
            // column headings.
            this.RenvSelectionForEnteteEtatListeDossier02And01(ref strTempsDuSiteArg);
            //--impression de l'entete sélection
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            lCpteur = 0;
            // The selection line is passed as the first positional argument, through szTabArg
            // rather than the named variable table.
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = strTempsDuSiteArg.strRuptTempsDuSite.szSelectionEntete;
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            // Same type-based choice as the headings, this time for the selection line templates.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.debLMProd";
                    break;
                case 2:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.debLMProsp";
                    break;
                case 4:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.debLMProsp";
                    break;
            }

            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }


        /// <summary>
        /// Writes the closing part: a total row, a blank spacer row, a row with the mission count
        /// and finally the fin_lst template that ends the output. It reads the totals built up by
        /// ImpressionOneLigneListeListeDossier02 and the count kept by ImprimerListeDossier02, so
        /// it must run after the loop.
        /// </summary>
        private void ImpressionFinListeListeDossier02(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            // Nine arguments match the nine columns of a detail line. The label goes in column 1
            // and the grand totals go in columns 6 (amount) and 7 (hours), where each detail line
            // puts its own mission amount and hours.
            int lCpteur = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "Total général";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            // The amount is rounded with the number of currency decimals set at launch by
            // SetCodePaysAndDecimalesForMonnaie.
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.lfTotMontantCATot), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
            // Hours are formatted with 2 as the decimal argument, the same as on each detail line.
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szFixWithDouble(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.lfTotNbreHeuresTot), 2, "", true);
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";

            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    // Same line template as the detail rows, so the total row has the same column
                    // layout.
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProd";
                    break;
                case 2:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                    break;
                case 4:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                    break;
            }

            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // Arrays are cleared between rows so that no argument from the total row leaks into
            // the next one.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

            // Eight empty arguments sent through the line template produce a blank row between the
            // total and the count.
            lCpteur = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProd";
                    break;
                case 2:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                    break;
                case 4:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                    break;
            }

            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            lCpteur = 0;
            // Number of rows walked by the loop. It includes rows whose mission lookup failed,
            // since the count is raised before the lookup.
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions));
            strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = "";

            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case 1:
                    // The count uses its own totals template, chosen by the same type option.
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.totLMProd";
                    break;
                case 2:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.totLMProsp";
                    break;
                case 4:
                    strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.totLMProsp";
                    break;
            }

            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);


            //--fermeture du fichier PS
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // fin_lst comes from the root print folder, like entete.ps at the start, and not from
            // a subfolder.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
            this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }


        /// <summary>
        /// Adds to the per-mission totals the fee amount and the budgeted hours of the mission in
        /// strTempsDuSiteArg.vlNoEnregMis. The amount is miaMontantHonorairesLettreMission from the
        /// current listing row when it is non-zero; otherwise it is summed from the activity
        /// tables. Hours are summed from MissionBudgetGlobal in every case. strMis must already be
        /// loaded and the totals reset by
        /// bRechRechPxVteTotalAndNbreHeuresFromMpiOrMiaWithStruTempsDuSite.
        /// </summary>
        private void RechPxVteTotalAndNbreHeuresFromMpiOrMia(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Used only in the branch where the amount is summed; it is opened and closed there.
            Recordset rcdQry = new RecordsetClass();

            double lfValue;
            string szQryHisto;
            string szNomSomme;
            bool bIsMiaVide;
            int lSommeMinutes = 0;


            // The fee is read from the listing row, not from strMia, so the recordset must be
            // positioned on the mission being printed.
            lfValue = this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "miaMontantHonorairesLettreMission"));
            // Zero is treated like a missing fee. A value of 0 sets bIsMiaVide, and the amount is
            // then summed from the activity tables. For example, 1500 on the row adds 1500 and
            // skips that second query.
            if (lfValue != 0)
            {
                bIsMiaVide = false;
                strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot = strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot + lfValue;
            }
            else
            {
                bIsMiaVide = true;

            }

            szNomSomme = "SumNombreMinutes001";
            // Sums the minutes of the global budget rows linked through MissionsActivitesPrevues
            // to this mission, limited to activities whose budget management type equals the
            // mission's own type.
            szQryHisto = "SELECT Sum(Mbg01.mbgNombreMinutes) As " + szNomSomme;
            szQryHisto = szQryHisto + " FROM MissionBudgetGlobal As Mbg01 ";
            szQryHisto = szQryHisto + " Inner Join MissionsActivitesPrevues As Mpi01 On (Mbg01.mbgNoEnregMpi = Mpi01.mpiNoEnreg)";
            szQryHisto = szQryHisto + " WHERE Mpi01.mpiNoEnregMis = ";
            szQryHisto = szQryHisto + this.ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.vlNoEnregMis, false);
            szQryHisto = szQryHisto + " And Mpi01.mpiTypeGestionBudgetMission = ";
            szQryHisto = szQryHisto + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strMis.vszMisTypeGestionBudgetMission, false);

            // The sum is read into lSommeMinutes, which starts at 0, so a lookup that sets nothing
            // leaves zero hours.
            this.ClassesDAO.RechEnregTables.bRechCountEnregInTable(strTempsDuSiteArg.strArg, szQryHisto, szNomSomme, ref lSommeMinutes);

            // Divided by 60.0 so the division is done in floating point: 150 minutes give 2.5
            // hours, whereas dividing by the integer 60 would give 2.
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot = strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot + (lSommeMinutes / 60.0);

            if (bIsMiaVide == true)
            {
                szNomSomme = "SumPrixVenteTotal";

                // For PRIBEREL_DETAILLE missions, the amount is the sum of mpiPrixVenteTotal over
                // the mission's planned activities. For any other type, it is the sum of
                // mbgPrixVenteTotal over their global budget rows, with no condition on the
                // activity type.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strMis.vszMisTypeGestionBudgetMission) == "PRIBEREL_DETAILLE")
                {
                    szQryHisto = "Select Sum(Mpi01.mpiPrixVenteTotal) As " + szNomSomme;
                    szQryHisto = szQryHisto + " From MissionsActivitesPrevues As Mpi01 ";
                    szQryHisto = szQryHisto + " Where Mpi01.mpiNoEnregMis = ";
                    szQryHisto = szQryHisto + this.ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.vlNoEnregMis, false);
                }
                else
                {
                    szQryHisto = "SELECT Sum(Mbg01.mbgPrixVenteTotal) As " + szNomSomme;
                    szQryHisto = szQryHisto + " FROM MissionBudgetGlobal As Mbg01 ";
                    szQryHisto = szQryHisto + " Inner Join MissionsActivitesPrevues As Mpi01 On (Mbg01.mbgNoEnregMpi = Mpi01.mpiNoEnreg)";
                    szQryHisto = szQryHisto + " WHERE Mpi01.mpiNoEnregMis = ";
                    szQryHisto = szQryHisto + this.ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.vlNoEnregMis, false);
                }

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdQry, szQryHisto, strTempsDuSiteArg.strArg);

                // The sum is added only when the recordset reports at least one row. The value
                // goes through lfNullZero before being added.
                if (rcdQry.RecordCount > 0)
                {
                    rcdQry.MoveFirst();
                    strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot = strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdQry, szNomSomme));
                }

                // Closed inside the branch, because this is the only path where it was opened.
                rcdQry.Close();
            }
        }


        /// <summary>
        /// Resets the per-mission amount and hours, loads the mission and its related records into
        /// strMis, strMia, strMic and strMim by key, and computes the totals only when that lookup
        /// succeeds. Returns the lookup result. Because the reset comes first, a failed lookup
        /// leaves both per-mission totals at 0, which is what the caller then adds to the grand
        /// totals.
        /// </summary>
        public bool bRechRechPxVteTotalAndNbreHeuresFromMpiOrMiaWithStruTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot = 0;
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot = 0;

            // The key must be set on strMis before the lookup, which reads it from there.
            strTempsDuSiteArg.strMis.vlMisNoEnreg = strTempsDuSiteArg.vlNoEnregMis;

            if (this.ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strTempsDuSiteArg.strArg,
                                                                       strTempsDuSiteArg.strMis, strTempsDuSiteArg.strMia,
                                                                       strTempsDuSiteArg.strMic, strTempsDuSiteArg.strMim) == true)
            {
                this.RechPxVteTotalAndNbreHeuresFromMpiOrMia(ref strTempsDuSiteArg);
                return true;
            }
            else
            {
                return false;
            }
        }

        //---------------------
        //PRIVATE
        //---------------------
        private void ImpressionOneLigneListeListeDossier02(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Prints one detail line for the current listing row. Writing happens only when the
            // mission lookup succeeds. The grand totals are updated after the if in every case;
            // after a failed lookup, the per-mission totals are 0, so nothing is added.
            int lCpteur;
            string szCodeDossier;

            //rcdTemps à l'enregistrement désiré
            if (this.bRechRechPxVteTotalAndNbreHeuresFromMpiOrMiaWithStruTempsDuSite(ref strTempsDuSiteArg) == true)
            {
                // The first column combines the dossier name, raison sociale and code read from
                // the listing row. The mission label, millésime and dates come from the records
                // loaded by the lookup.
                szCodeDossier = this.ClassesDAO.Library.szRenvChaineWith3Chaines(
                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")),
                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")),
                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier"))
                );

                //--impression
                strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

                // Nine positional arguments in column order: dossier, mission label, millésime,
                // start date, end date, amount, hours, proposal date and client signature date.
                // ImpressionFinListeListeDossier02 fills the same positions for its total row.
                lCpteur = 0;
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.CopyLibrary.szNullVide(szCodeDossier);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strMic.vszMicLibelleMission);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strMim.vszMimCodeMillesime);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strMis.vMisDateDebut);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strMis.vMisDateFin);

                // Amount rounded with the currency decimals stored in strDecimalisation, as on the
                // total row.
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot), true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szFixWithDouble(this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot), 2, "", true);

                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strMia.vMiaDatePropositionLettreMission);
                strTempsDuSiteArg.strImprPS.szTabArg[this.ClassesDAO.Library.lRenvCpteurPlusUn(ref lCpteur)] = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strMia.vMiaDateSignatureLettreMissionParClient);

                // Detail template chosen by type: option 1 uses the production file, and options 2
                // and 4 share the prospect file.
                strTempsDuSiteArg.strImprPS.szPathPSOrigine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
                switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossierProductionProspectFrm)
                {
                    case 1:
                        strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProd";
                        break;
                    case 2:
                        strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                        break;
                    case 4:
                        strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.LMProsp";
                        break;
                }

                // Writes the line only in this branch; a row whose mission is not found prints
                // nothing.
                this.ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            }

            //--total des missions
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotMontantCATot = strTempsDuSiteArg.strRuptTempsDuSite.lfTotMontantCATot + strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot;

            //--total des heures
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotNbreHeuresTot = strTempsDuSiteArg.strRuptTempsDuSite.lfTotNbreHeuresTot + strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot;
        }


        /// <summary>
        /// Walks the listing recordset and prints the header, one line per row and the footer. The
        /// count and grand totals are reset first, so a second run on the same structure does not
        /// carry sums over. When the recordset reports no rows, nothing at all is written, not even
        /// the header.
        /// </summary>
        private void ImprimerListeDossier02(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions = 0;
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotMontantCATot = 0;
            strTempsDuSiteArg.strRuptTempsDuSite.lfTotNbreHeuresTot = 0;

            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // The cursor is moved to the first row before the header is written and the loop
                // starts.
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bool bEndBoucle = false;

                // The header is written once, only when there is at least one row.
                this.ImprimerDebutDocumentListeDossier02(ref strTempsDuSiteArg);
                while (!bEndBoucle)
                {
                    if (strTempsDuSiteArg.rcdTempsADO.EOF == false)
                    {
                        // Every row counts as one mission, whether or not its lookup later
                        // succeeds.
                        strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions = strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions + 1;
                        // misNoEnreg becomes vlNoEnregMis, the key the line printer uses for its
                        // mission lookup. The column exists only when the query was built with
                        // bOnlyListeDossiersArg false.
                        strTempsDuSiteArg.vlNoEnregMis = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misNoEnreg");
                        
                        this.ImpressionOneLigneListeListeDossier02(ref strTempsDuSiteArg);
                    
                        // Moves to the next row after printing; the loop ends when EOF is reached.
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        bEndBoucle = true;
                    }
                }

                // The footer follows the last line and uses the totals and count built in the
                // loop.
                this.ImpressionFinListeListeDossier02(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Entry point for one run. It builds a fresh StruTempsDuSite, sets the output path and the
        /// filter, opens the database, prints the listing, closes the recordset, connection and
        /// output, and shows a message when the output check fails.
        /// </summary>
        public void LancerImpressionListeDosProductionProspect(StruArg strArgArg)
        {
            StruTempsDuSite strTempsDuSite = new StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);
            // The structure is initialized before the caller's arguments are applied to it.
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);

            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            string szFinalNameFilePS;
            // The destination is the temporary folder, with a separator added by
            // szRajouteAntiBarre, followed by the file name carried in the caller's arguments.
            szFinalNameFilePS = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFinalNameFilePS = szFinalNameFilePS + strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm;

            // The folder is created before anything is written into it.
            this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());

            strTempsDuSite.strImprPS.szPathFileNamePSDestination = szFinalNameFilePS;

            // The filter used for every WHERE condition, sort order, title and template choice is
            // obtained here from ArgumentsDAO.strFiltrePrcp01.
            AppliFiltrePrcp01 appliFiltrePrcp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strTempsDuSite.strFiltrePrcp01 = appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // The database is opened before the query, with 3, BaseGI and the two exception
            // options passed to the open call.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSite.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.Yes);


            // Called with false so that the mission key and fee columns the print loop needs are
            // selected.
            this.OpenRecordSetListeDossier02And01(ref strTempsDuSite, false);
            this.ImprimerListeDossier02(ref strTempsDuSite);

            // The recordset, the connection and the output file are closed in that order once
            // printing is done.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSite.rcdTempsADO);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSite.strArg.strTbaSql);
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSite.strImprPS);

            // The destination file is checked after it is closed. When bTesteExisteFichierTaille
            // returns false, the user gets the no-data message.
            if (this.ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSite.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == false)
            {
                string mess = "Aucune donnée à afficher.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, mess, "Logiciel Facturation Pro");
            }
        }
    }
}
