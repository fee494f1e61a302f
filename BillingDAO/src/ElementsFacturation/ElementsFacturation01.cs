/*
 * Turns the report launch filter into SQL WHERE fragments and footer labels, and fills label,
 * amount and account columns in temporary report tables. Small builders each read one group of
 * criteria and return conditions joined through the library's AND helper, or an empty string when
 * nothing applies. szRenvQryWhereRptProduction and bRemplitQryWherePourTempRptProdUser chain
 * several builders into one clause, while CreeQryWhereFrmPrincip01 stores two parallel clauses
 * back into the filter. The update methods send T-SQL statements that carry a WHERE fragment
 * limiting them to the calling user's rows. RensLibelleTempRptProdUser runs them in an order where
 * join fills come before code fallbacks.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using System;
using BillingCore = CalneLia.BillingCore;

namespace BillingDAO.ElementsFacturation
{
    /// <summary>
    /// Librairie incluant des fonctions élaborées en vue de la facturation.
    /// </summary>
    public class ElementsFacturation01
    {
        #region Properties

        /// <summary> Variable de gestion des paramètres généraux en mémoire. </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary> Variable des fonctions principales. </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>  Variable de gestion des select où les where remplissent la Class RenvQrySelectCtrl01 en sortie. </summary>
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion

        #region Constructeurs

        /// <summary> Librairie incluant des fonctions élaborées en vue de la facturation au cabinet comptable . </summary>
        public ElementsFacturation01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // The dependencies are shared with the select builder, so both use the same settings
            // and database helpers.
            ArgumentsDAO = myArgumentsDAO;
            // The helper references are stored as given, not copied. Every method reaches the
            // database and the SQL formatting functions through ClassesDAO, so it must not be null
            // before any method is called, or member access throws a NullReferenceException.
            ClassesDAO = myClassesDAO;
            // The select builder is created here from the same two helpers rather than passed in,
            // so each instance of this class owns its own builder wired to the caller's settings.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region Methods

        /// <summary>==============================================================
        ///  Cette fonction est utilisée pour créer le commentaire à mettre
        ///  en renvoi en en pied des PARAMETRES DE LANCEMENT dans les états
        ///  '*PS.rpt (avec seule sélection sur un dossier).
        ///  Nb. - La variable szNomDossierArg récupère le nom du dossier.
        ///===============================================================</summary>
        public string szRenvCommentaireForDossierEtatPS(ref StruArg strArgArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg, ref string szNomDossierArg)
        {
            // Builds the footer text describing the dossier criterion, looking each chosen dossier
            // up so the label shows its name and company name as well as its code. One dossier
            // gives "Dossier : " plus the combined label. A range gives "Dossier : du <start
            // label> au <end label>". No usable code gives "Tous dossiers". strArgArg is only
            // passed on to the lookup.
            TableDossiers tblDossier01;
            string szComment, szComment001;

            // The same table object is reused for the start and end lookups. Each lookup sets the
            // code again before searching.
            tblDossier01 = new TableDossiers();
            szComment = "";
            // Reset first so callers see an empty name for range or "all" selections. Only a
            // single-dossier selection fills it at 72.
            szNomDossierArg = "";

            // Only the single-dossier and range choices add text. Any other grouping value leaves
            // szComment empty, so the method returns the all-dossiers label.
            switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
            {
                case (int)EnumElementsCriteresDossiers.Dossier:     // Un dossier
                    // A code that bTesteIsNull reports as null skips the lookup entirely, so no
                    // database read happens and this branch adds nothing.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
                    {
                        // The code is placed on the table object that is then handed to the
                        // search, which fills that same object with the record's fields.
                        tblDossier01.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier;
                        // The lookup fills tblDossier01 in place. The name and company name below
                        // come from the record found.
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossier01);
                        // The label combines name, company name and code. szNullVide turns missing
                        // fields into empty strings before joining.
                        szComment001 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosNomDossier),
                            ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosRaisonSociale), strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier);
                        // szComment is still empty here, so += and plain assignment give the same
                        // text. szNomDossierArg receives the label without the "Dossier : "
                        // prefix, while the return value gets the prefix later.
                        szComment += szComment001;
                        szNomDossierArg = szComment001;
                    }
                    break;
                case (int)EnumElementsCriteresDossiers.PeriodeDossiers:     // Une période de dossiers
                    // The start and end bounds are tested independently. A range choice with
                    // neither bound filled leaves szComment empty and still returns "Tous
                    // dossiers".
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        tblDossier01.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb;
                        // The lookup's boolean result is not read. The code taken from the filter
                        // is always the last part of the label, so a start code with no matching
                        // record still appears in the text.
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossier01);
                        szComment001 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosNomDossier),
                            ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosRaisonSociale), strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb);
                        // For a range, " du X au Y" is built. Either bound may be missing, giving
                        // "du X" or "au Y" alone. The leading space is removed by the Trim at 98.
                        szComment += " du " + szComment001;
                    }

                    // The end lookup reuses tblDossier01 after the start lookup filled it. The
                    // start label has already been copied into szComment, so overwriting the
                    // object loses nothing.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin))
                    {
                        tblDossier01.vszDosCodeDossier = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin;
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tblDossier01);
                        szComment001 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosNomDossier),
                            ClassesDAO.CopyLibrary.szNullVide(tblDossier01.vszDosRaisonSociale), strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin);
                        // Worked example: start 'A01' and end 'B20' build " du <A01 label> au <B20
                        // label>". After Trim and the prefix, the report shows "Dossier : du <A01
                        // label> au <B20 label>".
                        szComment += " au " + szComment001;
                    }
                    break;
            }

            // An empty result means no dossier criterion was set, and the report prints "Tous
            // dossiers".
            if (ClassesDAO.CopyLibrary.szNullVide(szComment) != "")
            {
                // The prefix is added only here, after the branches, so every non-empty result
                // starts with "Dossier : " and the single and range forms share it.
                return "Dossier : " + Strings.Trim(szComment);
            }
            else
            {
                // Returned both when no dossier choice applies and when the chosen codes are
                // empty.
                return "Tous dossiers";
            }
        }

        /// <summary>==============================================================
        ///  Cette fonction est utilisée pour créer le commentaire à mettre
        ///  en renvoi en en pied des PARAMETRES DE LANCEMENT dans les états
        ///  '*PS.rpt (dont seule sélection sur un groupe de facturation).
        ///===============================================================</summary>
        public string szRenvCommentaireForGroupeFacturationEtatPS(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Builds the footer text for the billing-group criterion from the codes alone. Nothing
            // is looked up, so only group codes appear. Example: single group 'G1' gives "Groupe
            // de facturation : G1". A range with only the end 'G9' gives "Groupe de facturation :
            // au G9".
            string szComment;

            szComment = "";

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
            {
                case (int)EnumElementsCriteresGroupeFacture.Groupe:     // Un groupe de facturation
                    // Empty and null codes are both rejected through szNullVide. A '*' code is not
                    // special here and would appear as '*' in the label.
                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation) != "")
                        szComment += ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation);
                    break;
                case (int)EnumElementsCriteresGroupeFacture.PeriodeGroupe:    // Une période de groupe de facturation
                    // Each bound is appended only when present, with a leading space that Trim
                    // later removes.
                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb) != "")
                        szComment += " du " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb);

                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin) != "")
                        szComment += " au " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin);
                    break;
                default:
                    // Any other grouping choice means all groups, which leads to the default label
                    // below.
                    szComment = "";
                    break;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(szComment) != "")
            {
                // Trim drops the leading space left by " du " or " au ", so a full range prints as
                // "du G1 au G9" with no blank before it.
                return "Groupe de facturation : " + Strings.Trim(szComment);
            }
            else
            {
                // Any grouping choice that produced no text gets this label, including a range
                // with both bounds empty.
                return "Tous groupes de facturation confondus";
            }
        }

        /// <summary> Renvoi la liste IN (...) des origines de données Production, Factures et Dossiers. </summary>
        private string szQryWhereInLstSelFactProdDoss(ref StruFiltrePrcp01 strFiltrePrcp01Arg, bool bAddParenthesesArg,
            bool bProductionArg)
        {
            // Builds the IN list of data-origin codes from the origin check boxes, in the fixed
            // order PRODUCTION, FACTURES, DOSSIERS. Example: Factures and Dossiers ticked,
            // bProductionArg false and parentheses requested give " ('FACTURES','DOSSIERS')", with
            // the comma added by AjoutVirguleChaineLstSql.
            string szWhereAjout;

            szWhereAjout = "";

            // 'PRODUCTION' is added only when the caller asks for it and the box is ticked.
            // szRenvQryWhereRptProduction passes false because production rows are filtered by
            // category.
            if (bProductionArg && strFiltrePrcp01Arg.strSelProdCat.bSelProdProduction)
            {
                // AjoutVirguleChaineLstSql is called before each code, so only the codes after the
                // first get a comma.
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // The origin codes are written as literal quoted text here, not through
                // szRenvChaineSQL as the category codes are. They must match the origDonnee values
                // that the caller's IN test compares them with.
                szWhereAjout += "'PRODUCTION'";
            }

            // Factures and Dossiers do not depend on bProductionArg. Only the production origin
            // can be suppressed by the caller.
            if (strFiltrePrcp01Arg.strSelProdCat.bSelProdFacture)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += "'FACTURES'";
            }

            if (strFiltrePrcp01Arg.strSelProdCat.bSelProdDossiers)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // DOSSIERS is the last code, so with all three ticked and bProductionArg true the
                // list reads 'PRODUCTION','FACTURES','DOSSIERS'.
                szWhereAjout += "'DOSSIERS'";
            }

            // When parentheses are asked for and no origin is ticked, the list holds one empty
            // string, so the IN clause is "('')". It matches no real origin instead of producing
            // invalid SQL.
            if (bAddParenthesesArg)
            {
                if (Strings.Len(szWhereAjout) == 0)
                    szWhereAjout = Strings.Space(1) + "(" + ClassesDAO.Library.szRenvChaineSQL("", false);
                else
                    szWhereAjout = Strings.Space(1) + "(" + szWhereAjout;
                // The closing parenthesis is added in both branches, so when parentheses are
                // requested the result always starts with a space and '(' and ends with ')'.
                szWhereAjout += ")";
            }

            // Without parentheses the bare comma list is returned, and it is '' when no origin is
            // ticked. The caller must then handle the empty case itself.
            // szRenvQryWhereRptProduction asks for parentheses and tests the length before using
            // the list.
            return szWhereAjout;
        }

        /// <summary> Renvoi  "WHERE" (ou "AND...WHERE") IN (...) des catégorie de production. </summary>
        public string szQryWhereInLstSelProdCat(ref StruSelProdCat strSelProdCatArg, bool bAddParenthesesArg)
        {
            // Builds the IN list of production category codes from up to 21 check boxes: 18
            // production categories and the three internal-expense codes T, RC and RF. Each flag
            // name ends with the exact code it emits, so adding a category means adding a flag and
            // a block with the same pattern. Example: FD and TP ticked with parentheses give "
            // ('FD','TP')".
            string szWhereAjout;

            szWhereAjout = "";

            // Order of codes has no effect on the IN test. It only changes the SQL text.
            if (strSelProdCatArg.bSelProdFD)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // The codes pass through szRenvChaineSQL, the same formatter used for filter
                // values elsewhere, so each appears as one string literal in the list.
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            }

            if (strSelProdCatArg.bSelProdTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("TP", false);
            }

            if (strSelProdCatArg.bSelProdBU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("BU", false);
            }

            if (strSelProdCatArg.bSelProdLI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("LI", false);
            }

            if (strSelProdCatArg.bSelProdFM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FM", false);
            }

            if (strSelProdCatArg.bSelProdKM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // KM is a production category here. The invoice all-or-none checks do not test an
                // invoice KM flag, and the bSelProd and bSelFact flag sets of StruSelProdCat are
                // independent.
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("KM", false);
            }

            if (strSelProdCatArg.bSelProdAN)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AN", false);
            }

            if (strSelProdCatArg.bSelProdFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
            }

            if (strSelProdCatArg.bSelProdEXFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
            }

            if (strSelProdCatArg.bSelProdEXTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
            }

            if (strSelProdCatArg.bSelProdFAE)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FAE", false);
            }

            if (strSelProdCatArg.bSelProdPACKNAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // The longer codes from PACKNAM onward follow the same rule as the short ones: the
                // emitted text is exactly the part of the flag name after bSelProd.
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("PACKNAM", false);
            }

            if (strSelProdCatArg.bSelProdQUALITATIFNAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("QUALITATIFNAM", false);
            }

            if (strSelProdCatArg.bSelProdECRITURENAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ECRITURENAM", false);
            }

            if (strSelProdCatArg.bSelProdFACTURENAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FACTURENAM", false);
            }

            if (strSelProdCatArg.bSelProdSITENAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("SITENAM", false);
            }

            if (strSelProdCatArg.bSelProdCOEFFQUALITATNAM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("COEFFQUALITATNAM", false);
            }

            if (strSelProdCatArg.bSelProdMODEVALORISATION)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("MODEVALORISATION", false);
            }

            // Les catégories 'Frais interne'
            if (strSelProdCatArg.bSelProdT)
            {
                // T, RC and RF are appended after all production categories, so when ticked they
                // appear at the end of the list. RC and RF also exist as invoice categories in
                // szQryWhereInLstSelFactCat, driven by the separate bSelFact flags.
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("T", false);
            }

            if (strSelProdCatArg.bSelProdRC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RC", false);
            }

            if (strSelProdCatArg.bSelProdRF)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RF", false);
            }

            if (bAddParenthesesArg)
            {
                // An empty selection still yields valid SQL: " ('')", which matches no category
                // code.
                if (Strings.Len(szWhereAjout) == 0)
                    szWhereAjout = Strings.Space(1) + "(" + ClassesDAO.Library.szRenvChaineSQL("", false);
                else
                    szWhereAjout = Strings.Space(1) + "(" + szWhereAjout;
                // The parenthesised form is what both callers in this class request:
                // szRenvQryWhereRptProduction and CreeQryWhereFrmPrincip01 pass true, so they
                // always receive a list they can place after In.
                szWhereAjout += ")";
            }

            // With parentheses off, an empty selection returns '' and the caller must skip its IN
            // test, since "In " followed by nothing is not valid SQL.
            return szWhereAjout; 
        }

        /// <summary>===============================================================================================
        ///  Renvoi: Vrai si on trouve au moins une categorie de facture non cochée dans la classe StruSelProdCat.
        ///===============================================================================================</summary>
        public bool bOneSelFactCatUnselectedWithStruSelProdCat(ref StruSelProdCat strSelProdCatArg)
        {
            // True as soon as any one of the 22 invoice categories is unticked. KM and FAE are not
            // among the tested flags.
            if (!(strSelProdCatArg.bSelFactFO && strSelProdCatArg.bSelFactAC && strSelProdCatArg.bSelFactACFO &&
                strSelProdCatArg.bSelFactCO && strSelProdCatArg.bSelFactRC && strSelProdCatArg.bSelFactRF &&
                strSelProdCatArg.bSelFactPR && strSelProdCatArg.bSelFactRA && strSelProdCatArg.bSelFactRAFO &&
                strSelProdCatArg.bSelFactACBU && strSelProdCatArg.bSelFactACLI && strSelProdCatArg.bSelFactRABU &&
                strSelProdCatArg.bSelFactRALI && strSelProdCatArg.bSelFactFD && strSelProdCatArg.bSelFactTP &&
                strSelProdCatArg.bSelFactBU && strSelProdCatArg.bSelFactLI && strSelProdCatArg.bSelFactFM &&
                strSelProdCatArg.bSelFactAN && strSelProdCatArg.bSelFactFOAC && strSelProdCatArg.bSelFactEXFOAC &&
                strSelProdCatArg.bSelFactEXTP))
            {
                // Example: every listed flag ticked except bSelFactRA makes the AND chain false,
                // so the negation returns true.
                return true;
            }

            // Reached only when all 22 listed flags are ticked, so this method always returns the
            // opposite of bAllSelFactCatSelectedWithStruSelProdCat for the same argument.
            return false;
        }

        /// <summary>===============================================================================================
        ///  Renvoi: Vrai si tous les statuts de lignes de production en cours sont cochés dans la classe StruSelStatutLigProdEnCours.
        ///===============================================================================================</summary>
        public bool bAllSelStatutLineProdSelectedWithStruSelStatutLigProdEnCours(ref StruSelStatutLigProdEnCours strSelStatutLigProdEnCoursArg)
        {
            // True only when all five status boxes are ticked.
            if (strSelStatutLigProdEnCoursArg.bGestionEnCoursCoche &&
                strSelStatutLigProdEnCoursArg.bRepriseANEnCoursFacturation && strSelStatutLigProdEnCoursArg.bRepriseANSaisieTPFMFD &&
                strSelStatutLigProdEnCoursArg.bRepriseANSaisieTpsSimplifiee && strSelStatutLigProdEnCoursArg.bSaisieTPFMKMFD)
            {
                // The five flags tested here are the same five tested for "none" below.
                // szRenvQryForFiltreProRepriseAN calls both and writes a status filter only when
                // both return false.
                return true;
            }

            // Example: four boxes ticked and bRepriseANEnCoursFacturation unticked returns false
            // here, so the status filter is written.
            return false;
        }

        /// <summary>===============================================================================================
        ///  Renvoi: Vrai si aucun statut de ligne de production en cours n'est coché dans la classe StruSelStatutLigProdEnCours.
        ///===============================================================================================</summary>
        public bool bAllSelStatutLineProdUnselectedWithStruSelStatutLigProdEnCours(ref StruSelStatutLigProdEnCours strSelStatutLigProdEnCoursArg)
        {
            // True only when all five status boxes are unticked.
            if (!strSelStatutLigProdEnCoursArg.bGestionEnCoursCoche &&
                !strSelStatutLigProdEnCoursArg.bRepriseANEnCoursFacturation && !strSelStatutLigProdEnCoursArg.bRepriseANSaisieTPFMFD &&
                !strSelStatutLigProdEnCoursArg.bRepriseANSaisieTpsSimplifiee && !strSelStatutLigProdEnCoursArg.bSaisieTPFMKMFD)
            {
                // Example: only bSaisieTPFMKMFD ticked makes this false, so a status filter is
                // produced even though its code list then holds just the empty code.
                return true;
            }

            // Any single ticked box among the five leads here.
            return false;
        }

        /// <summary>===============================================================================================
        ///  Renvoi: Vrai si on trouve aucune categorie de facture cochée dans la classe StruSelProdCat.
        ///===============================================================================================</summary>
        public bool bAllSelFactCatUnselectedWithStruSelProdCat(ref StruSelProdCat strSelProdCatArg)
        {
            // True only if none of the 22 listed flags is ticked. KM and FAE are not tested, so
            // either one can be ticked while this still returns true.
            if (!(strSelProdCatArg.bSelFactFO || strSelProdCatArg.bSelFactAC || strSelProdCatArg.bSelFactACFO || strSelProdCatArg.bSelFactCO || strSelProdCatArg.bSelFactRC ||
                strSelProdCatArg.bSelFactRF || strSelProdCatArg.bSelFactPR || strSelProdCatArg.bSelFactRA || strSelProdCatArg.bSelFactRAFO || strSelProdCatArg.bSelFactACBU ||
                strSelProdCatArg.bSelFactACLI || strSelProdCatArg.bSelFactRABU || strSelProdCatArg.bSelFactRALI || strSelProdCatArg.bSelFactFD || strSelProdCatArg.bSelFactTP ||
                strSelProdCatArg.bSelFactBU || strSelProdCatArg.bSelFactLI || strSelProdCatArg.bSelFactFM || strSelProdCatArg.bSelFactAN || strSelProdCatArg.bSelFactFOAC ||
                strSelProdCatArg.bSelFactEXFOAC || strSelProdCatArg.bSelFactEXTP))
            {
                // Example: only bSelFactFO ticked makes the OR chain true, so the negation is
                // false and the method returns false.
                return true;
            }

            // Reached as soon as any of the 22 listed flags is ticked.
            return false;
        }

        /// <summary>===============================================================================================
        ///  Renvoi: Vrai si on trouve toutes les categorie de facture cochée dans la classe StruSelProdCat.
        ///===============================================================================================</summary>
        public bool bAllSelFactCatSelectedWithStruSelProdCat(ref StruSelProdCat strSelProdCatArg)
        {
            // Requires all 22 listed flags. KM and FAE are not required.
            if (strSelProdCatArg.bSelFactFO && strSelProdCatArg.bSelFactAC && strSelProdCatArg.bSelFactACFO && strSelProdCatArg.bSelFactCO && strSelProdCatArg.bSelFactRC &&
                strSelProdCatArg.bSelFactRF && strSelProdCatArg.bSelFactPR && strSelProdCatArg.bSelFactRA && strSelProdCatArg.bSelFactRAFO && strSelProdCatArg.bSelFactACBU &&
                strSelProdCatArg.bSelFactACLI && strSelProdCatArg.bSelFactRABU && strSelProdCatArg.bSelFactRALI && strSelProdCatArg.bSelFactFD && strSelProdCatArg.bSelFactTP &&
                strSelProdCatArg.bSelFactBU && strSelProdCatArg.bSelFactLI && strSelProdCatArg.bSelFactFM && strSelProdCatArg.bSelFactAN && strSelProdCatArg.bSelFactFOAC &&
                strSelProdCatArg.bSelFactEXFOAC && strSelProdCatArg.bSelFactEXTP)
            {
                // One unticked flag among the 22 makes the AND chain false and leads to the false
                // return below.
                return true;
            }

            // Example: all flags ticked except bSelFactEXTP returns false here.
            return false;
        }

        /// <summary>=================================================================
        ///  Renvoi  "WHERE" ou "AND" ... "WHERE" IN des catégories des factures.
        ///=================================================================</summary>
        public string szQryWhereInLstSelFactCat(ref StruSelProdCat strSelProdCatArg, bool bAddParenthesesArg)
        {
            // This list also includes KM and FAE, unlike the all and none checks above.
            string szWhereAjout = "";

            // Invoice category codes are emitted in a fixed order, FO first and EXTP last, from
            // the bSelFact flags only. The bSelProd flags of the same structure are ignored here.
            // Example: FO and AC ticked with parentheses give " ('FO','AC')".
            if (strSelProdCatArg.bSelFactFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FO", false);
            }

            if (strSelProdCatArg.bSelFactAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AC", false);
            }

            if (strSelProdCatArg.bSelFactACFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACFO", false);
            }

            if (strSelProdCatArg.bSelFactCO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("CO", false);
            }

            if (strSelProdCatArg.bSelFactRC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RC", false);
            }

            if (strSelProdCatArg.bSelFactRF)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RF", false);
            }

            if (strSelProdCatArg.bSelFactPR)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("PR", false);
            }

            if (strSelProdCatArg.bSelFactRA)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RA", false);
            }

            if (strSelProdCatArg.bSelFactRAFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RAFO", false);
            }

            if (strSelProdCatArg.bSelFactACBU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACBU", false);
            }

            if (strSelProdCatArg.bSelFactACLI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACLI", false);
            }

            if (strSelProdCatArg.bSelFactRABU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RABU", false);
            }

            if (strSelProdCatArg.bSelFactRALI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RALI", false);
            }

            if (strSelProdCatArg.bSelFactFD)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            }

            if (strSelProdCatArg.bSelFactTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("TP", false);
            }

            if (strSelProdCatArg.bSelFactBU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("BU", false);
            }

            if (strSelProdCatArg.bSelFactLI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("LI", false);
            }

            if (strSelProdCatArg.bSelFactFM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FM", false);
            }

            // KM sits between FM and AN in this list. szQryWhereInLstSelLignesFacturesCat has no
            // KM block, so a KM tick affects this list only.
            if (strSelProdCatArg.bSelFactKM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("KM", false);
            }

            if (strSelProdCatArg.bSelFactAN)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AN", false);
            }

            if (strSelProdCatArg.bSelFactFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
            }

            // FAE comes after FOAC and before EXFOAC, and it holds the same position in the
            // invoice-line builder.
            if (strSelProdCatArg.bSelFactFAE)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FAE", false);
            }

            if (strSelProdCatArg.bSelFactEXFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
            }

            if (strSelProdCatArg.bSelFactEXTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
            }

            if (bAddParenthesesArg)
            {
                // An empty list yields " ('')" so that "In" always has an operand.
                if (Strings.Len(szWhereAjout) == 0)
                    szWhereAjout = Strings.Space(1) + "(" + ClassesDAO.Library.szRenvChaineSQL("", false);
                else
                    szWhereAjout = Strings.Space(1) + "(" + szWhereAjout;
                // Up to 24 codes can come before this closing parenthesis when every invoice flag
                // is ticked.
                szWhereAjout += ")";
            }

            // Without parentheses an empty selection yields '', which a caller must not place
            // after In.
            return szWhereAjout;
        }

        /// <summary>===============================================================================================
        ///  Renvoi "WHERE" ou "AND" ... "WHERE" IN des statuts des lignes de production en cours.
        ///===============================================================================================</summary>
        private string szQryWhereInLstStruSelStatutLigProdEnCours(ref StruSelStatutLigProdEnCours strSelStatutLigProdEnCoursArg,
            bool bAddParenthesesArg)
        {
            // Maps the in-progress status check boxes to proEtatEnCours codes: EC, AB, RE and an
            // empty code. Only four of the five status flags emit anything, and
            // bRepriseANEnCoursFacturation has no block here. Example: bGestionEnCoursCoche and
            // bRepriseANSaisieTPFMFD give EC, RE and the empty code, so " ('EC','RE','')" with
            // parentheses.
            string szWhereAjout;

            szWhereAjout = "";

            if (strSelStatutLigProdEnCoursArg.bGestionEnCoursCoche)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EC", false);
            }

            // AB is emitted for the simplified-time reprise flag and comes after EC when both are
            // ticked.
            if (strSelStatutLigProdEnCoursArg.bRepriseANSaisieTpsSimplifiee)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AB", false);
            }

            if (strSelStatutLigProdEnCoursArg.bRepriseANSaisieTPFMFD)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                // RE is the code for the reprise TPFMFD flag. The same flag also triggers the
                // empty code just below.
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RE", false);
            }

            // The empty code is added once even when both bSaisieTPFMKMFD and
            // bRepriseANSaisieTPFMFD are ticked, because the two flags share one OR test.
            if (strSelStatutLigProdEnCoursArg.bSaisieTPFMKMFD || strSelStatutLigProdEnCoursArg.bRepriseANSaisieTPFMFD)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("", false);
            }

            // With only the empty-code flags ticked, the parenthesised result equals the one
            // produced for an empty selection, " ('')".
            if (bAddParenthesesArg)
            {
                if (Strings.Len(szWhereAjout) == 0)
                    szWhereAjout = Strings.Space(1) + "(" + ClassesDAO.Library.szRenvChaineSQL("", false);
                else
                    szWhereAjout = Strings.Space(1) + "(" + szWhereAjout;
                szWhereAjout += ")";
            }

            // Returned to szRenvQryForFiltreProRepriseAN, the only caller in this class, which
            // always asks for parentheses.
            return szWhereAjout;
        }

        /// <summary> Renvoi True si le StruFiltrePrcp01 vszDataArg passée en argument est différente de '' ou de '*'. </summary>
        private bool bTesteDataFiltrePrcp01String(ref string vszDataArg)
        {
            // The result stays false unless both nested tests pass.
            bool bRenvoi;

            // Returns false for null, empty and '*'. These are the values the form uses for "no
            // filter".
            bRenvoi = false;

            // Only the exact single character '*' is treated as the wildcard. A code such as 'A*'
            // is compared literally.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszDataArg))
                if (vszDataArg != "*")
                    bRenvoi = true;

            // vszDataArg is passed by reference but only read, so no caller's filter field is
            // changed by this test.
            return bRenvoi;
        }

        /// <summary>===================================================================================================================
        ///  Cette fonction est utilisée pour créer le critère de sélection pour le collaborateur réalisateur.
        ///===================================================================================================================</summary>
        public string szRenQryWhereRptColCodeCollabo(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableArg)
        {
            // Returns the collaborator-code condition for the collaborator chosen on the form: an
            // equality for one collaborator, up to two bounds for a range, or '' when nothing
            // applies.
            string szRequeteSql, szFieldNameCollaboArchived;

            szRequeteSql = "";
            // With no table name, the column is left unqualified. A non-empty name gives
            // "table.colCodeCollabo".
            szFieldNameCollaboArchived = "colCodeCollabo";

            // Example: szNameTableArg 'Col01' gives 'Col01.colCodeCollabo'. A null or empty name
            // leaves the bare column, which the caller's FROM clause must resolve to a single
            // table.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNameTableArg)) != 0)
            {
                szFieldNameCollaboArchived = szNameTableArg + "." + szFieldNameCollaboArchived;
            }

            // The choice is compared with EnumElementsCriteresDossiers values. Any other value
            // returns an empty string.
            switch (strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                case (int)EnumElementsCriteresDossiers.Dossier:     // Un collaborateur
                    // The single code is tested for empty only, through szNullVide, so '*' is
                    // compared as a literal code. szRenvQryWhereRptCriteresProduction treats '*'
                    // as "all" for the same field.
                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur) != "")
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Example: code 'C01' gives "colCodeCollabo = 'C01'". The AND helper runs
                        // first but has nothing to join on this first condition.
                        szRequeteSql += szFieldNameCollaboArchived + Strings.Space(1) + "=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur, false);
                    }
                    break;

                case (int)EnumElementsCriteresDossiers.PeriodeDossiers:     // Une période de collaborateurs
                    // Example: only a start 'C01' gives "colCodeCollabo >= 'C01'". Both bounds
                    // give the two comparisons joined through the AND helper, an inclusive range
                    // in the database's string order.
                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb) != "")
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szFieldNameCollaboArchived + Strings.Space(1) + ">=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin) != "")
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szFieldNameCollaboArchived + Strings.Space(1) + "<=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin, false);
                    }
                    break;
            }

            // The string has no leading WHERE. bRemplitQryWherePourTempRptProdUser places it after
            // the other parts with its own AND helper call.
            return szRequeteSql;
        }

        /// <summary>===================================================================================================================
        ///  Cette fonction est utilisée pour bloquer les collaborateurs archivés
        ///  dans les états qui sélectionnent la table «Collaborateurs».
        ///===================================================================================================================</summary>
        public string szRenQryWhereRptColEstBloque(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableArg)
        {
            // Returns the condition on the collaborator blocked flag colEstBloque, chosen by
            // viGrpColArchive, or '' for any other choice.
            string szRequeteSql, szFieldNameCollaboArchived;

            szRequeteSql = "";
            // Example: szNameTableArg 'Col01' gives 'Col01.colEstBloque'. An empty name leaves the
            // bare column.
            szFieldNameCollaboArchived = "colEstBloque";

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNameTableArg)) != 0)
            {
                szFieldNameCollaboArchived = szNameTableArg + "." + szFieldNameCollaboArchived;
            }

            // Here viGrpColArchive is compared with EnumElementsCollaborateurArchive members.
            // CreeQryWhereFrmPrincip01 compares the same field with
            // EnumElementsStatutDossierASelectionner members.
            switch (strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive)
            {
                // "Not archived" keeps 0 and NULL. "Archived only" requires exactly 1. Any other
                // choice adds no filter.
                case (int)EnumElementsCollaborateurArchive.CollabArchiveNonSelectionne:     // Aucun collaborateur archivé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Example: '(Col01.colEstBloque = 0 Or Col01.colEstBloque Is Null)'. The
                    // parentheses keep the OR from binding with the other AND conditions of the
                    // final clause.
                    szRequeteSql += "(" + szFieldNameCollaboArchived + " = 0 Or " + szFieldNameCollaboArchived + " Is Null)";
                    break;
                case (int)EnumElementsCollaborateurArchive.SeulementCollabArchives:     // Seul les collaborateurs archivés
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Only the value 1 is accepted here. A stored value other than 0, 1 or NULL
                    // matches neither choice.
                    szRequeteSql += szFieldNameCollaboArchived + " = 1";
                    break;
            }

            // Empty unless one of the two archive choices is set.
            return szRequeteSql;
        }

        /// <summary>====================================================================================================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Production concernant
        ///  les critères sélectionnés dans la barre d'outils de lancement de certains états
        ///  (entité, groupe de facturation, dossier, millésime, mission, produit et collaborateur).
        ///+===================================================================================================================================================================</summary>
        public string szRenvQryWhereRptCriteresProduction(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableProArg,
            string szNameTablePrdArg, string szNameTableColArg, bool bCriteresProdArg, bool bMillArg, bool bCodeMissArg,
            bool bLibelleMissArg, bool bGrpArg, bool bDosArg, bool bEntArg)
        {
            // Variable sql "where" normé avec critères sur les catégories.
            string szRequeteSql, szNameTableProdBis, szNameTableColBis;

            // Conditions are appended in a fixed order: entity, group, group archive, dossier,
            // millésime, mission code, mission label, then product and collaborator. Every
            // production-side column is prefixed with szNameTableProArg, so that alias must expose
            // the grp, mis and mic columns used below.
            szRequeteSql = "";

            // The entity test is skipped for an empty or '*' code, and also when the caller turns
            // it off with bEntArg.
            if (bEntArg && bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: alias 'Pro01' and entity 'E1' give "Pro01.grpCodeEntite = 'E1'".
                szRequeteSql += szNameTableProArg + ".grpCodeEntite = " +
                                        ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Group code and group archive status are handled in two separate blocks with the same
            // flag. The archive filter applies even when no group code is chosen.
            if (bGrpArg)
            {
                // Only the single-group and range choices add a code test. Any other value leaves
                // the group code unfiltered.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
                {
                    case (int)EnumElementsCriteresGroupeFacture.Groupe:     // Un groupe de facturation
                        // The single group code is skipped when it is empty or exactly '*'.
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".grpCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }
                        break;
                    case (int)EnumElementsCriteresGroupeFacture.PeriodeGroupe:    // Une période de groupe de facturation
                        // Range bounds use bTesteIsNull, not the '*' test, so a '*' bound would be
                        // compared as text.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // '>=' is followed by one explicit space, so the text reads
                            // "Pro01.grpCodeGroupe >= 'G1'".
                            szRequeteSql += szNameTableProArg + ".grpCodeGroupe >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Example: start 'G1' and end 'G9' produce two comparisons that keep
                            // codes from G1 to G9 inclusive in the database's string order.
                            szRequeteSql += szNameTableProArg + ".grpCodeGroupe <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }
                        break;
                }
            }

            if (bGrpArg)
            {
                // Three choices: all statuses adds nothing, non-archived requires the IsNull
                // result to equal the integer for false, archived the integer for true. Other
                // values add nothing.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive)
                {
                    case (int)EnumElementsStatutDossierASelectionner.TousStatutDossierCoches:     // Tous les statuts confondus
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.NonArchive:     // Un groupe de facturation NON archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // IsNull counts a missing archive flag as 0, so groups without the flag
                        // count as not archived.
                        szRequeteSql += "IsNull(" + szNameTableProArg + ".grpArchive, 0) = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.Archive:     // Un groupe de facturation archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(" + szNameTableProArg + ".grpArchive, 0) = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }
            }

            if (bDosArg)
            {
                // The dossier code is read from the production alias as misCodeDossier, so this
                // works without joining a dossier table.
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
                {
                    case (int)EnumElementsCriteresDossiers.Dossier:     // Un dossier
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".misCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                        }
                        break;

                    case (int)EnumElementsCriteresDossiers.PeriodeDossiers:     // Une période de dossier
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Example: start 'D100' alone gives "Pro01.misCodeDossier >= 'D100'",
                            // with no upper limit.
                            szRequeteSql += szNameTableProArg + ".misCodeDossier >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".misCodeDossier <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                }
            }

            if (bMillArg)
            {
                // Millésimes are compared as string literals. A range '2019' to '2021' keeps 2019,
                // 2020 and 2021 when all codes have the same length.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)
                {
                    case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurUnique:     // Un millésime
                        // The null test is also done inside bTesteDataFiltrePrcp01String. Both
                        // must pass before the millésime is used.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
                            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                                szRequeteSql += szNameTableProArg + ".misCodeMillesime = " +
                                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm, false);
                            }
                        break;

                    case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurDebutFin:     // Periode de millesimes
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".misCodeMillesime >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".misCodeMillesime <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm, false);
                        }
                        break;
                }
            }

            if (bCodeMissArg)
            {
                // Mission code uses the same single-or-range pattern as group and dossier, on
                // micCodeMission.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission)
                {
                    case (int)EnumElementsCriteresCodeMission.CodeMissionUnique:     // Un code mission
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".micCodeMission = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                        }
                        break;

                    case (int)EnumElementsCriteresCodeMission.CodeMissionDebFin:     // Periode de code mission
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Each range bound is checked only for null, so an empty start with a
                            // filled end gives a one-sided "<=" test.
                            szRequeteSql += szNameTableProArg + ".micCodeMission >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".micCodeMission <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                        }
                        break;
                }
            }

            if (bLibelleMissArg)
            {
                // The mission label filter compares whole labels: '=' needs an exact match and a
                // range compares labels in string order. No LIKE or wildcard is used.
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission)
                {
                    case (int)EnumElementsCriteresLibelleMission.LibelleMissionUnique:     // Un libellé mission
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".micLibelleMission = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission, false);
                        }
                        break;
                    case (int)EnumElementsCriteresLibelleMission.LibelleMissionDebFin:     // Periode de libellé mission
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".micLibelleMission >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProArg + ".micLibelleMission <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin, false);
                        }
                        break;
                }
            }

            // Product and collaborator are tested on their own table aliases, not on the
            // production alias. The caller's query must join the product and collaborator tables
            // under these names.
            if (bCriteresProdArg)
            {
                // The two Bis names are plain copies of the caller's product and collaborator
                // aliases.
                szNameTableProdBis = szNameTablePrdArg;
                szNameTableColBis = szNameTableColArg;

                // Example: product 'P1' on alias 'Prd01' gives "Prd01.prdCodeProduit = 'P1'". Any
                // product choice other than single or range adds nothing.
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpProduit)
                {
                    case (int)EnumElementProduitCriteresSelection.ProduitValeurUnique:     // Un produit
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProdBis + "." + "prdCodeProduit = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit, false);
                        }
                        break;

                    case (int)EnumElementProduitCriteresSelection.ProduitValeurDebFin:     // Periode de produit
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);

                            szRequeteSql += szNameTableProdBis + "." + "prdCodeProduit >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableProdBis + "." + "prdCodeProduit <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin, false);
                        }
                        break;
                }

                // The single collaborator skips '*' and empty codes, while range bounds skip only
                // null ones. Columns are read on the collaborator alias as colCodeCollabo.
                switch (strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi)
                {
                    case (int)EnumElementsCriteresCollaborateur.CollaborateurUnique:     // Un collaborateur
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Example: collaborator 'C01' on alias 'Col01' gives
                            // "Col01.colCodeCollabo = 'C01'".
                            szRequeteSql += szNameTableColBis + "." + "colCodeCollabo = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur, false);
                        }
                        break;

                    case (int)EnumElementsCriteresCollaborateur.CollaborateurDebFin:     // Periode de collaborateur
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableColBis + "." + "colCodeCollabo >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableColBis + "." + "colCodeCollabo <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin, false);
                        }
                        break;
                }
            }

            // Returns '' when no flag is set or no criterion has a value. Callers test the length
            // before joining it.
            return szRequeteSql;
        }

        /// <summary>===========================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table
        ///  Production concernant les dates d'entête et les lignes.
        ///===========================================================================================</summary>
        public string szRenvQryWhereRptForDatasProduction(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableProArg,
            string szNameTableCafArg, string szNameTablePrdArg, bool bSqlServerArg)
        {
            // Variable sql "where" normé avec critère sur les dates.
            string szRequeteSql, szFieldPref, szFieldNonFProduction, szFieldMtVProduction, szFieldRef_ligProduction, szFieldProDate, szNameTableProdBis;

            // Builds the date and line-status part of the production filter. Besides the four
            // named fields, the columns proLigneFacturee and proDateFacturationUlterieure, and
            // those of the Lfa and reprise builders, are fixed names on the production alias.
            szFieldNonFProduction = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNonFProduction;
            szFieldMtVProduction = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldMtVProduction;
            szFieldRef_ligProduction = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldRef_ligProduction;
            // Column names come from the filter's field-name set, so the same filter works on
            // tables whose date and status columns have other names.
            szFieldProDate = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldProDate;
            szRequeteSql = "";
            // szNameTableProdBis is a copy of szNameTableProArg, so both names used below refer to
            // the same alias.
            szNameTableProdBis = szNameTableProArg;

            // Each bound is optional. With only a start date, lines from that date on are kept.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // bSqlServerArg is forwarded to szRenvDateSQL, which formats the date literal.
                // This method adds no format of its own. Both bounds are inclusive.
                szRequeteSql += szNameTableProdBis + "." + szFieldProDate + " >= " +
                    ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, bSqlServerArg, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableProdBis + "." + szFieldProDate + " <= " +
                    ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, bSqlServerArg, false);
            }

            // Each status switch runs only when its selector is not null. A selector with a value
            // outside the listed cases adds nothing.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm))
            {
                // Example: alias 'Pro01' with a reference field named 'proNoEnregLfa' would give
                // the column 'Pro01.proNoEnregLfa'.
                szFieldPref = szNameTableProdBis + "." + szFieldRef_ligProduction;

                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm)
                {
                    case (int)EnumElementsProductionNonFactureeFacturee.LignesNonFaturees :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // A reference of 0 or NULL counts as "not invoiced". Both values are
                        // tested because the column may hold either one.
                        szRequeteSql += "(" + szFieldPref + " = 0 Or " + szFieldPref + " Is Null)";
                        break;
                    case (int)EnumElementsProductionNonFactureeFacturee.LignesDejaFacturees :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // The opposite choice keeps rows whose reference is non-zero. A NULL
                        // reference fails both halves, so it is never treated as invoiced.
                        szRequeteSql += "(" + szFieldPref + " <> 0 And " + szFieldPref + " Is Not Null)";
                        break;
                }
            }
     
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm))
            {
                // The non-billable flag column is the one named in the filter's field-name set, on
                // the same alias.
                szFieldPref = szNameTableProdBis + "." + szFieldNonFProduction;

                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
                {
                    case (int)EnumElementsStatutFacturationLigneProduction.Facturable:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // NULL is treated as billable. Only an explicit 1 marks a line as
                        // non-billable, so "<> 1 Or Is Null" keeps every other value.
                        szRequeteSql += "(" + szFieldPref + " <> 1 Or " + szFieldPref + " Is Null)";
                        break;

                    case (int)EnumElementsStatutFacturationLigneProduction.NonFacturable:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Non-billable is an exact match with 1, so a NULL flag is excluded here,
                        // matching its treatment as billable above. The text has no space after
                        // '=', which SQL accepts.
                        szRequeteSql += szNameTableProdBis + "." + szFieldNonFProduction + " =" +
                            ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;
                }
            }

            // proLigneFacturee is read on the production alias. IsNull means a missing flag counts
            // as not invoiced.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm))
            {
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm)
                {
                    case (int)EnumElementsNonFactureeFacturee.LignesNonFaturees :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(" + szNameTableProArg + ".proLigneFacturee, 0) = 0";
                        break;

                    case (int)EnumElementsNonFactureeFacturee.LignesDejaFacturees :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Only the value 1 counts as invoiced. Any other stored value matches
                        // neither choice.
                        szRequeteSql += "IsNull(" + szNameTableProArg + ".proLigneFacturee, 0) = 1";
                        break;
                }
            }

            // The Lfa-link and reprise or status filters come from their own builders on the same
            // production alias. They are added with AND only when non-empty.
            string szRequeteSql001 = szRenvQryForFiltreProLfa(ref strFiltrePrcp01Arg, szNameTableProArg);
            // szNullVide makes a null result count as empty too. The Lfa builder returns '' when
            // no invoice-link choice applies.
            if (ClassesDAO.CopyLibrary.szNullVide(szRequeteSql001) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szRequeteSql001;
            }

            string szRequeteSql002 = szRenvQryForFiltreProRepriseAN(ref strFiltrePrcp01Arg, szNameTableProArg);
            // The reprise builder can return two conditions already joined with AND. They are
            // appended as one block after the Lfa condition.
            if (ClassesDAO.CopyLibrary.szNullVide(szRequeteSql002) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szRequeteSql002;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm))
            {
                // Later billing is set when the deferred billing date is filled, and not set when
                // it is NULL.
                szFieldPref = szNameTableProArg + ".proDateFacturationUlterieure";

                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm)
                {
                    case (int)EnumElementsFacturationUlterieure.FacturationUlterieure :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Deferred billing needs no value comparison: only whether the date is
                        // NULL is tested.
                        szRequeteSql += szFieldPref + " Is Not Null";
                        break;

                    case (int)EnumElementsFacturationUlterieure.AucuneFacturationUlterieure :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szFieldPref + " Is Null";
                        break;
                }
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd))
            {
                szFieldPref = szNameTableProdBis + "." + szFieldMtVProduction;

                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd)
                {
                    case (int)EnumElementsMontantVenteFacturable.MontantVenteFacturable:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // As written, the "billable sale amount" choice keeps amounts that are
                        // zero or NULL, and the other choice keeps non-zero amounts. Check the
                        // enum meaning before changing either side.
                        szRequeteSql += "(" + szFieldPref + " = 0 Or " + szFieldPref + " Is Null)";
                        break;

                    case (int)EnumElementsMontantVenteFacturable.MontantVenteNonFacturable :
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "(" + szFieldPref + " <> 0 And " + szFieldPref + " Is Not Null)";
                        break;
                }
            }

            // Exclusion des lignes de commentaire : produit = 'COMMENTAIRE'
            if (strFiltrePrcp01Arg.strFiltreDatasEntete.bSansLigneCommentaireFM)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // The first branch keeps non-FM rows whose product is not COMMENTAIRE. The second
                // keeps FM rows whose product is not COMMENTAIRE. IsNull maps a missing category
                // or product to '', so rows without a join match are still compared rather than
                // dropped by NULL logic.
                szRequeteSql += "((";
                // cafCodeCategorie is read on the category alias and prdCodeProduit on the product
                // alias, so the caller's query must join both under the names passed in.
                szRequeteSql += "IsNull(" + szNameTableCafArg + ".cafCodeCategorie, '') <> 'FM' And ";
                szRequeteSql += "IsNull(" + szNameTablePrdArg + ".prdCodeProduit, '') <> 'COMMENTAIRE')";

                szRequeteSql += Strings.Space(1) + "Or" + Strings.Space(1) + "(";
                szRequeteSql += "IsNull(" + szNameTableCafArg + ".cafCodeCategorie, '') = 'FM' And ";
                szRequeteSql += "IsNull(" + szNameTablePrdArg + ".prdCodeProduit, '') <> 'COMMENTAIRE'";
                // Worked result with aliases Caf01 and Prd01: "((IsNull(Caf01.cafCodeCategorie,
                // '') <> 'FM' And IsNull(Prd01.prdCodeProduit, '') <> 'COMMENTAIRE') Or
                // (IsNull(Caf01.cafCodeCategorie, '') = 'FM' And IsNull(Prd01.prdCodeProduit, '')
                // <> 'COMMENTAIRE'))". Both branches require a product other than COMMENTAIRE, so
                // any row with that product code is dropped whatever its category.
                szRequeteSql += "))";
            }

            // Returns '' when no date, status or comment option is set.
            return szRequeteSql;
        }

        /// <summary>===========================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Production concernant les critères sélectionnés dans la partie gauche d'un état.
        ///  Elle réalise le filtrage globale concernant les lignes de production avec le filtrage sur
        ///  les catégories (possibilité de sélectionner les lignes de factures) et les filtrages sur les dates.
        ///    |-> szRenvQryWhereRptCriteresProduction. Filtrage des critères généraux de production.
        ///    |-> szQryWhereInLstSelProdCat / szQryWhereInLstSelFactCat. Filtrage sur les catégories de production et de facturation.
        ///    |-> szRenvQryWhereRptForDatasProduction. Filtrage sur les dates et les statuts des lignes.
        ///===========================================================================================</summary>
        public string szRenvQryWhereRptProduction(ref StruFiltrePrcp01 strFiltrePrcp01Arg, ref string szNameTableProArg,
            ref string szNameTablePrdArg, ref string szNameTableCafArg, ref string szNameTableColArg, bool bSqlServerArg,
            bool bMillArg, bool bCodeMissArg, bool bLibelleMissArg, bool bGrpArg, bool bDosArg, bool bEntArg)
        {
            // Clause "where" de sortie.
            string szRenvQryWhereRptProductionRet;
            // szWhereRpt collects the OR branches of the TP-FM-KM layout only. The usual layout
            // builds its OR group in szWhereWithCatOfFactOrProd.
            string szWhereRpt;
            string szWhereWithCatOfFactOrProd, szWhereWithCatOfFact, szWherewithOrigDonnee;
            // szWhereOfOrigData and szWhereCategories hold the IN lists returned by the list
            // builders, each starting with a space and '('.
            string szWhereOfOrigData, szWhereCategories;

            // General criteria come first with bCriteresProdArg forced to true. Product and
            // collaborator are always filtered, and the caller only chooses the other groups.
            szRenvQryWhereRptProductionRet = szRenvQryWhereRptCriteresProduction(ref strFiltrePrcp01Arg,
                    szNameTableProArg, szNameTablePrdArg, szNameTableColArg, true, bMillArg, bCodeMissArg, bLibelleMissArg, bGrpArg, bDosArg, bEntArg);

            // The accumulators start empty so the length tests below can tell whether a branch was
            // built.
            szWhereRpt = "";
            szWhereWithCatOfFactOrProd = "";
            szWhereWithCatOfFact = "";
            szWherewithOrigDonnee = "";

            // Two layouts. In the usual case, production categories and the extra data origins are
            // OR-ed inside one parenthesised group. In the TP-FM-KM case, production categories,
            // invoice categories and DOSSIERS rows each become a separate OR branch, matching the
            // two unions of that report.
            if (!strFiltrePrcp01Arg.strSelEleFact.bEtatEltFacturationTPFMKM01Frm)
            {
                // Filtrage sur la catégorie pour les productions
                szWhereCategories = szQryWhereInLstSelProdCat(ref strFiltrePrcp01Arg.strSelProdCat, true);
                // With parentheses requested, the category text is never empty, so this is always
                // true. An empty selection gives "In ('')".
                if (Strings.Len(szWhereCategories) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereWithCatOfFactOrProd);
                    // Example: FD and TP ticked with alias Caf01 give "Caf01.cafCodeCategorie In
                    // ('FD','TP')". The double space comes from the list's own leading space.
                    szWhereWithCatOfFactOrProd += szNameTableCafArg + ".cafCodeCategorie In " + szWhereCategories;

                    if (strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereWithCatOfFactOrProd);
                        // In mission tracking the production branch is also limited to PRODUCTION
                        // rows, since origDonnee there can also hold FACTURES or DOSSIERS.
                        szWhereWithCatOfFactOrProd += szNameTableProArg + ".origDonnee = 'PRODUCTION'";
                    }

                    // Parentheses keep "category AND origin" together before the OR at 1174 is
                    // added.
                    szWhereWithCatOfFactOrProd = "(" + szWhereWithCatOfFactOrProd + ")";
                }

                // Pour le suivi mission, ajout des origines de données FACTURES et DOSSIERS
                if (strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm && !strFiltrePrcp01Arg.strSelEleFact.bElementsNonFacturesFrm)
                {
                    // The production flag is false here so that 'PRODUCTION' is left out of the IN
                    // list. Production rows are already covered by the category test built just
                    // above.
                    szWhereOfOrigData = szQryWhereInLstSelFactProdDoss(ref strFiltrePrcp01Arg, true, false);

                    if (Strings.Len(szWhereOfOrigData) > 0)
                    {
                        // The OR is appended after the category group is closed at 1164. The
                        // result reads "(cat AND origine PRODUCTION) Or origDonnee In (...)",
                        // which lets FACTURES and DOSSIERS rows through without a category test.
                        ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereWithCatOfFactOrProd);
                        // Example, spacing aside: FD ticked, mission tracking, with Factures and
                        // Dossiers ticked, gives "((V.cafCodeCategorie In ('FD') And V.origDonnee
                        // = 'PRODUCTION') Or V.origDonnee In ('FACTURES','DOSSIERS'))" once the
                        // wrap below is applied.
                        szWhereWithCatOfFactOrProd += szNameTableProArg + ".origDonnee In " + szWhereOfOrigData;
                    }
                }

                if (Strings.Len(szWhereWithCatOfFactOrProd) > 0)
                {
                    // Wrapping again isolates the OR from the general criteria AND-ed before it.
                    szWhereWithCatOfFactOrProd = "(" + szWhereWithCatOfFactOrProd + ")";
                    // The whole category group is joined to the general criteria as one
                    // parenthesised condition.
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereRptProductionRet);
                    szRenvQryWhereRptProductionRet += szWhereWithCatOfFactOrProd;
                }
            }
            else
            {
                // Cas de l'état TP-FM-KM construit en deux unions une pour les productions et une pour les factures
                szWhereCategories = szQryWhereInLstSelProdCat(ref strFiltrePrcp01Arg.strSelProdCat, true);

                // Unlike the usual layout, no AND helper runs before the category text, because
                // szWhereWithCatOfFactOrProd is still empty at this point.
                if (Strings.Len(szWhereCategories) > 0)
                {
                    // Unlike 1156, the category column is read on the production alias, because in
                    // this layout categories are carried on that row.
                    szWhereWithCatOfFactOrProd += szNameTableProArg + ".cafCodeCategorie In " + szWhereCategories;

                    if (strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereWithCatOfFactOrProd);
                        // In mission tracking the production branch is tied to PRODUCTION rows, as
                        // in the usual layout.
                        szWhereWithCatOfFactOrProd += szNameTableProArg + ".origDonnee = 'PRODUCTION'";
                    }
                    szWhereWithCatOfFactOrProd = "(" + szWhereWithCatOfFactOrProd + ")";
                }

                // Invoice categories are added only when invoiced elements are not excluded.
                if (!strFiltrePrcp01Arg.strSelEleFact.bElementsNonFacturesFrm)
                {
                    // The same StruSelProdCat feeds both lists: production categories come from
                    // the bSelProd flags and invoice categories from the bSelFact flags.
                    szWhereCategories = szQryWhereInLstSelFactCat(ref strFiltrePrcp01Arg.strSelProdCat, true);

                    if (Strings.Len(szWhereCategories) > 0)
                    {
                        // Invoice rows are matched on the same cafCodeCategorie column as
                        // production rows. Codes such as FD or TP exist in both lists, so in
                        // mission tracking only origDonnee = 'FACTURES' separates them.
                        szWhereWithCatOfFact += szNameTableProArg + ".cafCodeCategorie In " + szWhereCategories;

                        if (strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereWithCatOfFact);
                            szWhereWithCatOfFact += szNameTableProArg + ".origDonnee = 'FACTURES'";
                        }
                    }
                    // These parentheses are added even when no invoice category is ticked. In that
                    // case szWhereWithCatOfFact becomes "()", its length is 2, and it is OR-ed
                    // into szWhereRpt as an empty group.
                    szWhereWithCatOfFact = "(" + szWhereWithCatOfFact + ")";
                }

                // DOSSIERS rows are included only in mission tracking with "all dossiers"
                // selected.
                if (strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm && strFiltrePrcp01Arg.strSelEleFact.bAvecTousDossiersFrm)
                {
                    // DOSSIERS rows pass with no category test at all. They are kept whenever
                    // mission tracking and "all dossiers" are both on.
                    szWherewithOrigDonnee = szNameTableProArg + ".origDonnee = 'DOSSIERS'";
                    szWherewithOrigDonnee = "(" + szWherewithOrigDonnee + ")";
                }

                if (Strings.Len(szWhereWithCatOfFactOrProd) > 0)
                {
                    // The three branches are OR-ed. The group is then wrapped in parentheses and
                    // AND-ed, so the OR does not absorb the earlier criteria.
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereRpt);
                    // The OR helper runs before each branch, so the first branch present opens
                    // szWhereRpt and later ones follow an Or.
                    szWhereRpt += szWhereWithCatOfFactOrProd;
                }
               
                if (Strings.Len(szWhereWithCatOfFact) > 0)
                {
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereRpt);
                    szWhereRpt += szWhereWithCatOfFact;
                }

                if (Strings.Len(szWherewithOrigDonnee) > 0)
                {
                    ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhereRpt);
                    szWhereRpt += szWherewithOrigDonnee;
                }

                if (Strings.Len(szWhereRpt) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereRptProductionRet);
                    // Example: production, invoice and dossier branches all built give "(P) Or (F)
                    // Or (D)" in szWhereRpt, then "((P) Or (F) Or (D))" is ANDed onto the general
                    // criteria.
                    szRenvQryWhereRptProductionRet += "(" + szWhereRpt + ")";
                }
            }

            // Date and line-status conditions are added last with AND, after the category group.
            string szWhereDatasProduction = szRenvQryWhereRptForDatasProduction(ref strFiltrePrcp01Arg, szNameTableProArg, szNameTableCafArg, szNameTablePrdArg, bSqlServerArg);
            // The date and status builder also receives the category and product aliases, for its
            // comment-line exclusion.
            if (Strings.Len(szWhereDatasProduction) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereRptProductionRet);
                szRenvQryWhereRptProductionRet += szWhereDatasProduction;
            }

            // Final shape: "<general criteria> And (<category group>) And <dates and statuses>".
            // Any part that came out empty is skipped.
            return szRenvQryWhereRptProductionRet;
        }

        /// <summary>================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la
        ///  table Facturation concernant uniquement les catégories.
        ///================================================================</summary>
        public string szQryWhereInLstSelLignesFacturesCat(ref StruSelProdCat strSelProdCatArg,
            bool bWithParenthesesArg)
        {
            // The same codes, in the same order, as szQryWhereInLstSelFactCat, except that KM is
            // not emitted here.
            string szWhereAjout;

            // Invoice-line list of up to 23 codes: the bSelFact flags minus KM. Example: RC and RF
            // ticked with parentheses give " ('RC','RF')".
            szWhereAjout = "";

            if (strSelProdCatArg.bSelFactFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FO", false);
            }

            if (strSelProdCatArg.bSelFactAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AC", false);
            }

            if (strSelProdCatArg.bSelFactACFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACFO", false);
            }

            if (strSelProdCatArg.bSelFactCO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("CO", false);
            }

            if (strSelProdCatArg.bSelFactRC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RC", false);
            }

            if (strSelProdCatArg.bSelFactRF)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RF", false);
            }

            if (strSelProdCatArg.bSelFactPR)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("PR", false);
            }

            if (strSelProdCatArg.bSelFactRA)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RA", false);
            }

            if (strSelProdCatArg.bSelFactRAFO)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RAFO", false);
            }

            if (strSelProdCatArg.bSelFactACBU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACBU", false);
            }

            if (strSelProdCatArg.bSelFactACLI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("ACLI", false);
            }

            if (strSelProdCatArg.bSelFactRABU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RABU", false);
            }

            if (strSelProdCatArg.bSelFactRALI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("RALI", false);
            }

            if (strSelProdCatArg.bSelFactFD)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            }

            if (strSelProdCatArg.bSelFactTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("TP", false);
            }

            if (strSelProdCatArg.bSelFactBU)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("BU", false);
            }

            if (strSelProdCatArg.bSelFactLI)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("LI", false);
            }

            if (strSelProdCatArg.bSelFactFM)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FM", false);
            }

            // After FM the next code is AN, so a ticked bSelFactKM adds nothing to this list.
            if (strSelProdCatArg.bSelFactAN)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("AN", false);
            }

            if (strSelProdCatArg.bSelFactFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
            }

            if (strSelProdCatArg.bSelFactFAE)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("FAE", false);
            }

            if (strSelProdCatArg.bSelFactEXFOAC)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
            }

            if (strSelProdCatArg.bSelFactEXTP)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szWhereAjout, true);
                szWhereAjout += ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
            }

            // bWithParenthesesArg plays the same role as bAddParenthesesArg in the other list
            // builders: a leading space, '(' and ')', and " ('')" for an empty selection.
            if (bWithParenthesesArg)
            {
                if (Strings.Len(szWhereAjout) == 0)
                    szWhereAjout = Strings.Space(1) + "(" + ClassesDAO.Library.szRenvChaineSQL("", false);
                else
                    szWhereAjout = Strings.Space(1) + "(" + szWhereAjout;
                szWhereAjout += ")";
            }

            // Without parentheses, an empty selection returns ''.
            return szWhereAjout;
        }

        /// <summary>===========================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Dossier
        ///  concernant critères sélectionnés dans la partie gauche de l'état.
        ///  Elle réalise le filtrage global concernant les dossiers.
        ///===========================================================================================</summary>
        public string szRenvQryWhereRptDossier(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szNameTableArg)
        {
            // Builds the dossier-table conditions: exact matches on legal form, APE, tax status
            // and regime, city, postal code, responsible persons and group, a month-and-day match
            // on the closing date, the archive status and the dossier type, all on szNameTableArg.
            string szRequeteSql = "";
            // The group column name comes from the caller's field-name set, so the same filter
            // works on tables whose group column has another name.
            string szFieldNameDossier = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameGroupeDossier;

            // This reset repeats the initializer, so the string is empty either way when the first
            // criterion is tested.
            szRequeteSql = "";

            // Each criterion is skipped when empty or '*', since '*' means "all" on the form.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszFormeJuridique))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: alias 'Dos01' and legal form 'SARL' give "Dos01.dosFormeJuridique =
                // 'SARL'".
                szRequeteSql += szNameTableArg + ".dosFormeJuridique = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszFormeJuridique, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszApe))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dosApe = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszApe, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszStatutFiscal))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dosStatutFiscal = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszStatutFiscal, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszRegimeFiscal))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dosRegimeFiscal = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszRegimeFiscal, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszVilleDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // City and postal code are exact comparisons. A partial postal code matches
                // nothing unless a dossier stores that exact value.
                szRequeteSql += szNameTableArg + ".dosVille = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszVilleDossier, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszCodePostalDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dosCodePostal = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodePostalDossier, false);
            }

            // The closing-date test runs when the date is set. Only its month and day are read,
            // through lMoisDate and lJourDate.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "(";

                // The closing date matches on month and day only, whatever the year. For example,
                // 31/12 matches any dossier closing on 31 December.
                szRequeteSql += "Month(" + szNameTableArg + ".dosDateCloture) = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002), false);

                // This AND sits inside the parentheses opened at 1479, between the month and day
                // tests.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: a closing date of 30/06 gives "(Month(Dos01.dosDateCloture) = 6 And
                // Day(Dos01.dosDateCloture) = 30)". The outer parentheses keep both tests
                // together.
                szRequeteSql += "Day(" + szNameTableArg + ".dosDateCloture) = " +
                    ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lJourDate(strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002), false);

                szRequeteSql += ")";
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // The responsible column's name comes from szFieldResponsableTableDossier in the
                // field-name set, unlike the neighbouring fixed columns.
                szRequeteSql += szNameTableArg + "." + strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldResponsableTableDossier;
                szRequeteSql += Strings.Space(1) + "=" + Strings.Space(1);
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Contact and dossier manager use the fixed columns dosInterlocuteurClientDossier
                // and dosResponsableDossier, and both skip empty or '*' values.
                szRequeteSql += szNameTableArg + ".dosInterlocuteurClientDossier = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dosResponsableDossier = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszGroupeDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // szFieldNameDossier was read at the start from szFieldNameGroupeDossier and is
                // used only here.
                szRequeteSql += szNameTableArg + "." + szFieldNameDossier + " = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszGroupeDossier, false);
            }

            // A null archive selector skips the switch. The all-statuses choice is also a no-op.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive))
            {
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive)
                {
                    case (int)EnumElementsStatutDossierASelectionner.TousStatutDossierCoches:
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.NonArchive:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Non-archived means the IsNull result equals 0, so NULL counts as not
                        // archived.
                        szRequeteSql += "IsNull(" + szNameTableArg + ".dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.Archive:
                        // Archive is any non-zero value after IsNull. Non-archived is exactly 0 or
                        // NULL.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(" + szNameTableArg + ".dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }

            // The dossier type uses the library helper instead of manual AND handling. The text
            // values Production, Prospect and Devis must match dosType exactly.
            switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossierProductionProspectFrm)
            {
                case (int)EnumElementsDossierProdProspectDevis.DossierProduction:
                    // Each case assigns the helper's result back to szRequeteSql, so the
                    // dossier-type condition comes after all the others.
                    szRequeteSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szRequeteSql, szNameTableArg + ".dosType", "Production", "=", true, true);
                    break;
                case (int)EnumElementsDossierProdProspectDevis.Prospect:
                    szRequeteSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szRequeteSql, szNameTableArg + ".dosType", "Prospect", "=", true, true);
                    break;
                case (int)EnumElementsDossierProdProspectDevis.Devis:
                    szRequeteSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szRequeteSql, szNameTableArg + ".dosType", "Devis", "=", true, true);
                    break;
            }

            // Any choice outside the three types leaves the dossier type unfiltered.
            return szRequeteSql;
        }

        /// <summary>===========================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Dossier concernant les Zones libres du dossier.
        ///  Elle réalise le filtrage global concernant les dossiers.
        ///===========================================================================================</summary>
        public string szRenvQryWhereRptDossierZonesLibres(ref StruFiltrePrcp01 strFiltrePrcp01Arg,
            string szNameTableArg)
        {
            // Builds exact-match conditions on the dossier's 40 free zones. Filter field vszZoneN
            // maps to column dozZoneNN, so every filled zone must match, since each is added
            // through the AND helper.
            string szRequeteSql;

            szRequeteSql = "";

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone1))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: alias 'Doz01' and zone 1 'A' give "Doz01.dozZone01 = 'A'". An empty or
                // '*' zone adds nothing.
                szRequeteSql += szNameTableArg + ".dozZone01 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone1, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone2))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone02 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone2, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone3))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone03 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone3, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone4))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone04 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone4, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone5))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone05 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone5, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone6))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // A selected saisie status and a selected reprise status both add an empty-string
                // code to the IN list, so lines whose proEtatEnCours is empty are kept. Because
                // the caller wraps the column in IsNull(..., 0), a NULL status becomes 0 and does
                // not compare with this empty code.
                szRequeteSql += szNameTableArg + ".dozZone06 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone6, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone7))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone07 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone7, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone8))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone08 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone8, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone9))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone09 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone9, false);
            }

            // From zone 10 the column number has two digits with no padding: vszZone10 maps to
            // dozZone10, while vszZone1 maps to dozZone01.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone10))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone10 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone10, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone11))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone11 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone11, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone12))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone12 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone12, false);
            }

            // The alias must point to a source that has every dozZone column used. In mission
            // tracking, bRemplitQryWherePourTempRptProdUser passes viewParamSuiviMission01.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone13))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone13 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone13, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone14))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone14 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone14, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone15))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone15 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone15, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone16))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone16 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone16, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone17))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone17 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone17, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone18))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone18 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone18, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone19))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone19 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone19, false);
            }

            // The blocks are independent. A filled zone 20 with zones 1 to 19 empty yields a
            // single condition.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone20))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone20 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone20, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone21))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone21 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone21, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone22))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone22 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone22, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone23))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone23 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone23, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone24))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone24 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone24, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone25))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone25 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone25, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone26))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone26 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone26, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone27))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone27 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone27, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone28))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone28 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone28, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone29))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone29 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone29, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone30))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone30 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone30, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone31))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone31 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone31, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone32))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone32 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone32, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone33))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone33 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone33, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone34))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone34 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone34, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone35))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone35 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone35, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone36))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone36 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone36, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone37))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone37 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone37, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone38))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone38 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone38, false);
            }

            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone39))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone39 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone39, false);
            }

            // Zone 40 is the last. Adding a zone needs a new field in the free-zone structure and
            // a block of the same shape.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strZonesLibres.vszZone40))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".dozZone40 = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strZonesLibres.vszZone40, false);
            }

            // Returns '' when every zone is empty or '*'. bRemplitQryWherePourTempRptProdUser then
            // adds nothing from the free zones.
            return szRequeteSql;
        }

        /// <summary>================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la
        ///  table Dossier concernant les expert-comptables signataires.
        ///================================================================</summary>
        public string szRenvQryWhereRptExpertComptableSignataire(ref StruFiltrePrcp01 strFiltrePrcp01Arg,
            string szNameTableArg, string szFieldNameArg)
        {
            // Returns one equality on the signing expert's code, with both table and column chosen
            // by the caller. bRemplitQryWherePourTempRptProdUser passes either the view column
            // codeExpertComptableSignataire or Col03.colCodeCollabo.
            string szRequeteSql;

            szRequeteSql = "";

            // Empty and '*' codes add nothing, so the result is '' unless an expert is chosen.
            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: 'Col03', 'colCodeCollabo' and code 'X1' give "Col03.colCodeCollabo =
                // 'X1'".
                szRequeteSql += szNameTableArg + "." + szFieldNameArg + " = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }

            return szRequeteSql;
        }

        /// <summary>================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table
        ///  Missions concernant les responsables de missions dans les états.
        ///================================================================</summary>
        private string szRenQryWhereRptRspMission(ref StruFiltrePrcp01 strFiltrePrcp01Arg, ref string szNameTableArg)
        {
            // Returns the mission-responsible condition on misResponsableMission, or ''. The table
            // name is passed by reference but only read.
            string szRequeteSql;

            szRequeteSql = "";

            // Unlike the '*' tests elsewhere, only null or empty is checked here, so '*' is
            // compared literally.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: alias 'Mis01' and code 'R1' give "Mis01.misResponsableMission ='R1'".
                // SQL accepts the missing space before the literal.
                szRequeteSql += szNameTableArg + ".misResponsableMission =" +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);
            }

            return szRequeteSql;
        }

        /// <summary>===================================================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Missions concernant les collaborateurs de missions dans les états.
        ///  Nb. - Le nom du champ collaborateur de mission est lu dans strFieldsNamePrcp01.szFieldCollaboMission.
        ///===================================================================================================================</summary>
        private string szRenQryWhereRptCollaboMission(ref StruFiltrePrcp01 strFiltrePrcp01Arg,
            ref string szNameTableArg)
        {
            // Returns the mission-collaborator condition, using the column name from the filter's
            // field-name set. Only a null or empty code skips it.
            string szRequeteSql;
            string szFieldNameCollaboMission;

            szRequeteSql = "";
            // The collaborator column name is read from the filter's field-name set, so views with
            // another column name can be filtered too.
            szFieldNameCollaboMission = strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldCollaboMission;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: alias 'Mis01' and a column named 'misCollaborateurMission' give
                // "Mis01.misCollaborateurMission =" followed by the quoted code.
                szRequeteSql += szNameTableArg + "." + szFieldNameCollaboMission + Strings.Space(1) + "=";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);
            }

            return szRequeteSql;
        }

        /// <summary>===================================================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Missions concernant critères sélectionnés
        ///  dans la partie gauche d'un état (responsable, collaborateur, dates, statuts, budget, millésime, codeMission,
        ///  libelleMission, groupeFact, dossier et entité).
        ///===================================================================================================================</summary>
        public string szRenvQryWhereRptMissions(ref StruFiltrePrcp01 strFiltrePrcp01Arg,
            string szNameTableArg, bool bMillArg, bool bCodeMissArg, bool bLibelleMissArg, bool bGrpArg, bool bDosArg,
            bool bEntArg, bool bNoEnregMisArg, bool bViewParamSuiviMission01Arg)
        {
            // Builds the mission-table conditions in a fixed order: responsible, collaborator,
            // mission and budget dates, status flags, budget type and record number, then the
            // optional millésime, mission code, mission label, group, group archive, dossier and
            // entity groups. All columns are read on szNameTableArg, which must expose both the
            // mis and the mia columns.
            string szRequeteSql;

            // The empty start is overwritten right after by the responsible filter's result.
            szRequeteSql = "";
            // The responsible filter starts the string. The collaborator filter is then added with
            // AND only if it is non-empty.
            szRequeteSql = szRenQryWhereRptRspMission(ref strFiltrePrcp01Arg, ref szNameTableArg);

            string szRequeteSql001 = szRenQryWhereRptCollaboMission(ref strFiltrePrcp01Arg, ref szNameTableArg);
            if (Strings.Len(szRequeteSql001) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // The collaborator condition is joined after the responsible one. When the
                // responsible filter was empty, the AND helper has nothing to join.
                szRequeteSql += szRequeteSql001;
            }

            // Each date selector has two modes: greater-or-equal uses one bound per column, equal
            // uses an exact date. A null date in the chosen mode adds nothing.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission)
            {
                case (int)EnumElementsDateSelection.DateSuperieureAEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Dates are always formatted with the true flag here, whatever the
                        // database type.
                        szRequeteSql += szNameTableArg + ".misDateFin >=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionSupEgale, true, false);
                    }
                    break;

                case (int)EnumElementsDateSelection.DateEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Example: an end date equal to a given day gives "Mis01.misDateFin ="
                        // followed by the formatted date.
                        szRequeteSql += szNameTableArg + ".misDateFin =" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale, true, false);
                    }
                    break;
            }

            // Under "greater or equal", the mission start date uses <=. Together with misDateFin
            // >= (1936), this selects missions active on the given dates.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission)
            {
                case (int)EnumElementsDateSelection.DateSuperieureAEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".misDateDebut <=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionInfEgale, true, false);
                    }
                    break;
                case (int)EnumElementsDateSelection.DateEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // The start date, like the end date, is compared for exact equality under
                        // the equal choice.
                        szRequeteSql += szNameTableArg + ".misDateDebut =" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale, true, false);
                    }
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateVerrouillageMission)
            {
                // Under "greater or equal", both bounds are applied if set, giving a range on the
                // lock date.
                case (int)EnumElementsDateSelection.DateSuperieureAEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // InfEgale is the upper bound ('<=') and SupEgale the lower ('>='), and
                        // either may be set alone.
                        szRequeteSql += szNameTableArg + ".miaDateVerrouillageMission <=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissInfEgale, true, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".miaDateVerrouillageMission >=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissSupEgale, true, false);
                    }
                    break;
                case (int)EnumElementsDateSelection.DateEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".miaDateVerrouillageMission =" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateVerrouillageMissEgale, true, false);
                    }
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinBudget)
            {
                case (int)EnumElementsDateSelection.DateSuperieureAEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetSupEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // The budget end and start dates follow the mission-date pattern on
                        // miaDateFinBudget and miaDateDebutBudget.
                        szRequeteSql += szNameTableArg + ".miaDateFinBudget >=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetSupEgale, true, false);
                    }
                    break;
                case (int)EnumElementsDateSelection.DateEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".miaDateFinBudget =" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetEgale, true, false);
                    }
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutBudget)
            {
                case (int)EnumElementsDateSelection.DateSuperieureAEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetInfEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".miaDateDebutBudget <=" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetInfEgale, true, false);
                    }
                    break;

                case (int)EnumElementsDateSelection.DateEgale:
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetEgale))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += szNameTableArg + ".miaDateDebutBudget =" +
                            ClassesDAO.Library.szRenvDateSQL(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetEgale, true, false);
                    }
                    break;
            }

            // Each status switch filters only on the ticked or unticked choices. Any other value
            // means all statuses. IsNull counts a missing flag as 0.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture)
            {
                // Mission non cloturée
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Example: the non-closed choice compares IsNull(Mis01.misCloture, 0) with 0,
                    // so a NULL flag counts as not closed.
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misCloture, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission cloturée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misCloture, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non verrouillée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Lock, transfer and production-billing statuses follow the same two-case
                    // pattern on misVerrouillee, misTransferee and misProductionFacturation.
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misVerrouillee, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission verrouillée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misVerrouillee, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non transférée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misTransferee, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission transférée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misTransferee, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non productionnée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misProductionFacturation, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission productionnée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misProductionFacturation, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            // IsNull maps a missing budget type to '', so "no budget management" (2116) also
            // matches NULL.
            string szFieldTypeGestionBudgetMission = "IsNull(" + szNameTableArg + ".misTypeGestionBudgetMission, '')" + Strings.Space(1) + "=";

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
            {
                case (int)EnumElementsGestionBudgetMissions.BudgetDetaille:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // The budget-type codes PRIBEREL_DETAILLE, PRIBEREL_GLOBAL and PRIBEREL_SANS
                    // must match the stored values exactly. "No budget management" compares with
                    // an empty string after IsNull.
                    szRequeteSql += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.BudgetGlobal:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.SansBudget:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_SANS", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.PasDeGestionBudget:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("", false);
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrouBudget)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Budget non verrouillé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Budget lock and budget closing read the mia columns miaBudgetVerrouille and
                    // miaBudgetCloture, with NULL counted as 0.
                    szRequeteSql += "IsNull(" + szNameTableArg + ".miaBudgetVerrouille, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;

                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Budget verrouillé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".miaBudgetVerrouille, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionClotureBudget)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Budget non clôturé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".miaBudgetCloture, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Budget clôturé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(" + szNameTableArg + ".miaBudgetCloture, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                    break;
            }

            // A mission record number is used only when the caller asks for it and the number is
            // non-zero.
            if (bNoEnregMisArg)
            {
                // lNullZero turns a null record number into 0, so both null and 0 skip the test.
                if (ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregMissionFrm) != 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Example: record 1234 compares IsNull(Mis01.misNoEnreg, 0) with 1234. A NULL
                    // record number becomes 0 and never matches, because 0 is excluded above.
                    szRequeteSql += "IsNull(" + szNameTableArg + ".misNoEnreg, 0)" + Strings.Space(1) + "=" +
                        ClassesDAO.Library.szRenvNbreSQLInteger(strFiltrePrcp01Arg.strFiltreMissions.vlNoEnregMissionFrm, false);
                }
            }

            // The millésime, code, label, group, dossier and entity tests mirror
            // szRenvQryWhereRptCriteresProduction but run on the mission alias. Each group is
            // switched on by its own flag.
            if (bMillArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)
                {
                    case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurUnique:     // Un millésime
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
                            if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                                szRequeteSql += szNameTableArg + ".misCodeMillesime = " +
                                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm, false);
                            }
                        break;

                    case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurDebutFin:     // Periode de millesimes
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".misCodeMillesime >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".misCodeMillesime <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm, false);
                        }
                        break;
                }
            }

            if (bCodeMissArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission)
                {
                    case (int)EnumElementsCriteresCodeMission.CodeMissionUnique:     // Un code mission
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Example: mission code 'M01' gives "Mis01.micCodeMission = 'M01'".
                            // '*' and empty codes are skipped.
                            szRequeteSql += szNameTableArg + ".micCodeMission = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                        }
                        break;

                    case (int)EnumElementsCriteresCodeMission.CodeMissionDebFin:     // Périod de code mission
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".micCodeMission >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".micCodeMission <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                        }
                        break;
                }
            }

            if (bLibelleMissArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission)
                {
                    case (int)EnumElementsCriteresLibelleMission.LibelleMissionUnique:     // Un libellé de mission
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".micLibelleMission = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission, false);
                        }
                        break;
                    case (int)EnumElementsCriteresLibelleMission.LibelleMissionDebFin:     // Period  de libellé de mission
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".micLibelleMission >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".micLibelleMission <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin, false);
                        }
                        break;
                }
            }

            if (bGrpArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
                {
                    case (int)EnumElementsCriteresGroupeFacture.Groupe:     // Un groupe de facturation
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Group codes are read on the mission alias as grpCodeGroupe, so that
                            // alias must carry the group columns too.
                            szRequeteSql += szNameTableArg + ".grpCodeGroupe = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }

                        break;
                    case (int)EnumElementsCriteresGroupeFacture.PeriodeGroupe:    // Une période de groupe de facturation
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".grpCodeGroupe >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".grpCodeGroupe <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }
                        break;
                }
            }

            // The group archive test shares bGrpArg with the group code test but runs even when no
            // group code is chosen.
            if (bGrpArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive)
                {
                    case (int)EnumElementsStatutDossierASelectionner.TousStatutDossierCoches:     // Tous les statuts confondus
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.NonArchive:     // Un groupe de facturation NON archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(" + szNameTableArg + ".grpArchive, 0) = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.Archive:     // Un groupe de facturation archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(" + szNameTableArg + ".grpArchive, 0) = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                }
            }

            if (bDosArg)
            {
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
                {
                    case (int)EnumElementsCriteresDossiers.Dossier:     // Un dossier
                        if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            // Example: dossier 'D100' gives "Mis01.misCodeDossier = 'D100'".
                            szRequeteSql += szNameTableArg + ".misCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                        }
                        break;
                    case (int)EnumElementsCriteresDossiers.PeriodeDossiers:     // Une période de dossiers
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".misCodeDossier >=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                        }

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin))
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                            szRequeteSql += szNameTableArg + ".misCodeDossier <=" + Strings.Space(1) +
                                ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                }
            }

            // The entity test comes last here, while the production builder puts it first. Order
            // only changes the SQL text.
            if (bEntArg && bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szNameTableArg + ".grpCodeEntite = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // Returns '' only when no criterion adds a condition.
            // bRemplitQryWherePourTempRptProdUser uses that when deciding whether to prompt about
            // an unfiltered run.
            return szRequeteSql;
        }

        /// <summary>
        /// Construit la clause where de remplissage de la table TempRptProdUser à partir des critères
        /// (production, dossiers, zones libres, expert-comptable, missions et collaborateurs).
        /// Si aucun critère n'est saisi, l'opérateur confirme le lancement de l'édition.
        /// Renvoi: Vrai si l'édition peut être lancée.
        /// </summary>
        public bool bRemplitQryWherePourTempRptProdUser(ref StruEleFact strEleFactArg)
        {
            // Assembles the WHERE clause for loading TempRptProdUser and stores it in
            // strEleFactArg.szQryWhere. Parts come from the production, dossier, free-zone,
            // signing-expert, mission and collaborator builders, all given the alias names chosen
            // below. They are ANDed in the order production, dossier, missions, collaborator
            // archive, collaborator code.
            string szRequeteSql, szMess, szCriteresDossier;
            string szNameTableProduction, szNameTableProduits, szNameTableCategorieFamille, szNameTableCollaborateur;
            string szNameTableDossiers, szNameTableDossierZonesLibres, szNameTableMissions;
            string szWhereProduction, szWhereDossier, szWhereZonesLibres, szWhereColEstBloque, szWhereColCodeCollabo;
            string szWhereCriteresProduction, szWhereMissions;
            // bRenvOk starts false but is set to true before any test reads it.
            bool bRenvOk = false;
            
            // The mission-tracking view carries every column in one row, so every alias points to
            // that view. The expert-comptable code is read from its codeExpertComptableSignataire
            // column instead of a joined collaborator table.
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
            {
                // Example: in mission tracking, szNameTableDossiers is viewParamSuiviMission01, so
                // a legal-form condition reads "viewParamSuiviMission01.dosFormeJuridique = ...".
                szNameTableProduction = "viewParamSuiviMission01";
                szNameTableProduits = szNameTableProduction;
                szNameTableDossiers = szNameTableProduction;
                szNameTableMissions = szNameTableProduction;
                szNameTableCollaborateur = szNameTableProduction;
                szNameTableDossierZonesLibres = szNameTableProduction;
                szNameTableCategorieFamille = szNameTableProduction;

                // Le code de l'expert-comptable signataire est récupéré dans la vue viewParamSuiviMission01
                szCriteresDossier = szRenvQryWhereRptExpertComptableSignataire(ref strEleFactArg.strFiltrePrcp01, szNameTableDossiers, "codeExpertComptableSignataire");
            }
            else
            {
                // The short aliases are fixed strings. Renaming one here requires the same change
                // in the query that uses szQryWhere.
                szNameTableProduction = "Pro01";
                szNameTableProduits = "Prd01";
                szNameTableDossiers = "Dos01";
                szNameTableDossierZonesLibres = "Doz01";
                szNameTableMissions = "Mis01";
                szNameTableCollaborateur = "Col01";
                szNameTableCategorieFamille = "Caf01";

                // Without the view, the signing expert is matched on the Col03 alias, which the
                // caller's query must define. The Pro01, Prd01, Dos01, Doz01, Mis01, Col01 and
                // Caf01 aliases must also exist there.
                szCriteresDossier = szRenvQryWhereRptExpertComptableSignataire(ref strEleFactArg.strFiltrePrcp01, "Col03", "colCodeCollabo");
            }

            szRequeteSql = "";
            // Every filter flag except bCriteresProdArg is false. Entity, group, dossier,
            // millésime and mission tests are therefore left to szRenvQryWhereRptMissions, so they
            // are not repeated on the production alias.
            szWhereProduction = szRenvQryWhereRptProduction(ref strEleFactArg.strFiltrePrcp01, ref szNameTableProduction,
                ref szNameTableProduits, ref szNameTableCategorieFamille, ref szNameTableCollaborateur, true, false, false, false, false, false, false);

            // Cas où on a demandé impression d'UNE seule ligne de production. 
            if (ClassesDAO.CopyLibrary.lNullZero(strEleFactArg.strFiltrePrcp01.strSelEleFact.vlProNoEnregProTP01Frm) != 0)
            {
                // The single-line case adds one more AND condition on proNoEnregProTP to the
                // production part. lNullZero makes a null number behave as 0, which skips it.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereProduction);
                szWhereProduction += szNameTableProduction + ".proNoEnregProTP = ";
                // Example: number 5678 gives "Pro01.proNoEnregProTP = " followed by 5678. This
                // condition does not count in the no-criteria check.
                szWhereProduction += ClassesDAO.Library.szRenvNbreSQLInteger(strEleFactArg.strFiltrePrcp01.strSelEleFact.vlProNoEnregProTP01Frm, false);
            }

            // The dossier builder also applies the dossier archive and type choices, so those
            // count as criteria for the prompt.
            szWhereDossier = szRenvQryWhereRptDossier(ref strEleFactArg.strFiltrePrcp01, szNameTableDossiers);
            szWhereZonesLibres = szRenvQryWhereRptDossierZonesLibres(ref strEleFactArg.strFiltrePrcp01, szNameTableDossierZonesLibres);
            // The collaborator archive and code filters are built up front but are not part of the
            // empty-criteria check. A run filtered only on collaborator can still trigger the
            // prompt.
            szWhereColEstBloque = szRenQryWhereRptColEstBloque(ref strEleFactArg.strFiltrePrcp01, szNameTableCollaborateur);
            szWhereColCodeCollabo = szRenQryWhereRptColCodeCollabo(ref strEleFactArg.strFiltrePrcp01, szNameTableCollaborateur);
            // Free-zone and expert criteria are merged into the dossier part before the
            // empty-criteria check, so either one alone is enough to avoid the prompt.
            if (Strings.Len(szWhereZonesLibres) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                // The free zones are ANDed after the dossier conditions, inside the same
                // szWhereDossier string.
                szWhereDossier = szWhereDossier + szWhereZonesLibres;
            }
            if (Strings.Len(szCriteresDossier) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier = szWhereDossier + szCriteresDossier;
            }

            // This second call gives a production-criteria test used only for the "no criteria"
            // check. Its text is not added to szRequeteSql, since szWhereProduction already
            // includes the same criteria from 2386.
            szWhereCriteresProduction = szRenvQryWhereRptCriteresProduction(ref strEleFactArg.strFiltrePrcp01,
                                    szNameTableProduction, szNameTableProduits, szNameTableCollaborateur, true, false, false, false, false, false, false);

            // All six optional mission groups are switched on, so entity, group, dossier,
            // millésime, mission code and mission label are filtered here on the mission alias.
            // The record-number filter depends on bNoEnregMisOnFiltre.
            szWhereMissions = szRenvQryWhereRptMissions(ref strEleFactArg.strFiltrePrcp01,
               szNameTableMissions, true, true, true, true, true, true, strEleFactArg.bNoEnregMisOnFiltre, strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm);

            // This is true by default, so a run with criteria, or a run not started from the main
            // form, always goes ahead.
            bRenvOk = true;
            // The operator is asked to confirm only when the dossier, production-criteria and
            // mission filters are all empty and the launch comes from the main form. Other callers
            // proceed without a prompt, even with no filter.
            if (Strings.Len(szWhereDossier) == 0 && Strings.Len(szWhereCriteresProduction) == 0 && Strings.Len(szWhereMissions) == 0)
            {
                // bLancerFrmPrincip01 marks a launch from the main form. Only then can the dialog
                // appear.
                if (strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.bLancerFrmPrincip01)
                {
                    szMess = "Vous n'avez mis aucun critère de sélection ";
                    szMess += "(onglets 'Criteres généraux' et 'Critères dossiers').\r\n";
                    szMess += "Le temps de traitement pourra être long. ";
                    szMess += "Voulez-vous lancer l'édition de cet état ?";
                    // The boolean from bDialogMess becomes the result: Yes continues, any other
                    // answer cancels. Yes is passed as the default button.
                    if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                        bRenvOk = true;
                    else
                        bRenvOk = false;
                }
            }

            if (bRenvOk)
            {
                // Each part is joined with AND and preceded by a space. Empty parts are skipped,
                // so the result has no dangling AND.
                if (Strings.Len(szWhereProduction) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Each part is preceded by a space, so the stored clause may start with one.
                    // SQL ignores the extra whitespace.
                    szRequeteSql += Strings.Space(1) + szWhereProduction;
                }

                if (Strings.Len(szWhereDossier) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += Strings.Space(1) + szWhereDossier;
                }

                if (Strings.Len(szWhereMissions) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // The mission part follows the dossier part, so dossier and mission conditions
                    // on the view all apply together in mission tracking.
                    szRequeteSql += Strings.Space(1) + szWhereMissions;
                }

                // The collaborator archive and code filters are ANDed last, on the collaborator
                // alias.
                if (Strings.Len(szWhereColEstBloque) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += Strings.Space(1) + szWhereColEstBloque;
                }

                if (Strings.Len(szWhereColCodeCollabo) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += Strings.Space(1) + szWhereColCodeCollabo;
                }
            }
            // The clause is stored even when the operator declines. In that case it is empty and
            // the method returns false.
            strEleFactArg.szQryWhere = szRequeteSql;

            // True means the caller may load the table with szQryWhere. False means the operator
            // declined.
            return bRenvOk;
        }

        /// <summary>===============================================================================================+
        ///  Cette procédure remplit les champs LibelleMission, DateFinMission et MissionVerrouillee
        ///  (préfixés par szRadArg) dans la table temporaire passée en argument.
        ///===============================================================================================+</summary>
        public void RensLibelleMissionInTableTemporaire(ref StruArg strArgArg, string szTableArg, string szRadArg,
            bool bDateFinMissionArg, bool bMisVerrouilleeArg,
            bool bWithCodeApplicationArg, string szCodeAppliArg)
        {
            // Fills mission columns of a temporary table whose columns share the prefix szRadArg.
            // Example: table 'TempRptProdUser' and prefix 'tru' use truNoPoste,
            // truCodeApplication, truNoEnregMic, truLibelleMission, truNoEnregMis,
            // truDateFinMission and truMissionVerrouillee.
            string szRequeteSql, szSqlSelectWhere001;

            // Every update is limited to the current user's rows through the NoPoste column. When
            // asked, it is also limited to the application code, so other users' temporary rows
            // are never touched.
            szSqlSelectWhere001 = szTableArg + "." + szRadArg + "NoPoste = ";
            // The station filter compares the NoPoste column with the user identifier taken from
            // strArgArg.
            szSqlSelectWhere001 += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);

            if (bWithCodeApplicationArg)
            {
                szSqlSelectWhere001 = szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
                szSqlSelectWhere001 = szSqlSelectWhere001 + szTableArg + "." + szRadArg + "CodeApplication = ";
                // Example: with the flag on, " And TempRptProdUser.truCodeApplication = '<code>'"
                // is added to the station filter.
                szSqlSelectWhere001 += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);
            }

            // T-SQL UPDATE ... FROM syntax: the temporary table is joined to MissionCode in the
            // WHERE clause, and unmatched rows keep their current value.
            szRequeteSql = "UPDATE " + szTableArg;
            // The label comes from MissionCode.micLibelleMission, matched through the row's
            // NoEnregMic record number.
            szRequeteSql = szRequeteSql + " Set " + szTableArg + "." + szRadArg + "LibelleMission = MissionCode.micLibelleMission ";

            szRequeteSql = szRequeteSql + " From " + szTableArg + ", MissionCode";
            szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // Rows with no mission-code link are skipped, so their label stays NULL.
            // RensLibelleTempRptProdUser later falls back to the mission code for them.
            szRequeteSql = szRequeteSql + szTableArg + "." + szRadArg + "NoEnregMic Is Not Null And ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            // Full first statement for 'TempRptProdUser' and 'tru': "UPDATE TempRptProdUser Set
            // TempRptProdUser.truLibelleMission = MissionCode.micLibelleMission From
            // TempRptProdUser, MissionCode Where TempRptProdUser.truNoEnregMic Is Not Null And
            // <station filter> And (TempRptProdUser.truNoEnregMic = MissionCode.micNoEnreg)".
            szRequeteSql = szRequeteSql + "(" + szTableArg + "." + szRadArg + "NoEnregMic = MissionCode.micNoEnreg) ";

            // The label update always runs. It does not depend on the two boolean flags.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strArgArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // The second update runs only if at least one of the two columns is requested. This
            // avoids sending an UPDATE with no SET.
            if ((bDateFinMissionArg || bMisVerrouilleeArg))
            {
                szRequeteSql = "UPDATE " + szTableArg;

                if (bDateFinMissionArg)
                {
                    // The end date is copied from Missions.misDateFin through the NoEnregMis link,
                    // a different key from the label's NoEnregMic.
                    szRequeteSql = szRequeteSql + " Set " + szTableArg + "." + szRadArg + "DateFinMission = Missions.misDateFin ";
                }

                // When both columns are requested, a comma separates them. When only the lock flag
                // is requested, it opens the SET itself.
                if (bMisVerrouilleeArg)
                {
                    if (bDateFinMissionArg)
                    {
                        szRequeteSql += ", ";
                    }
                    else
                    {
                        // Example: only the lock flag asked gives "UPDATE T Set
                        // T.truMissionVerrouillee = Missions.misVerrouillee From T, Missions Where
                        // ...".
                        szRequeteSql += " Set ";
                    }
                    szRequeteSql = szRequeteSql + szTableArg + "." + szRadArg + "MissionVerrouillee = Missions.misVerrouillee ";
                }

                // The second statement joins Missions rather than MissionCode, with the same
                // station and application filter.
                szRequeteSql = szRequeteSql + " From " + szTableArg + ", Missions";
                szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
                szRequeteSql = szRequeteSql + szTableArg + "." + szRadArg + "NoEnregMis Is Not Null And ";
                szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
                szRequeteSql = szRequeteSql + "(" + szTableArg + "." + szRadArg + "NoEnregMis = Missions.misNoEnreg) ";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strArgArg.strTbaSql,
                    BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);
            }

            // No value is returned. Failures are handled by ExecuteRequeteSqlSvrADO according to
            // the enum options passed.
            return;
        }

        /// <summary>
        /// Récupération du code compte client pour les états de production/facturation.
        /// </summary>
        public void RenseignerCompteClient(ref StruArg strArgArg, ref StruCompteClient strCompteClientArg)
        {
            // Fills the client-account column of a temporary table for each entity and dossier
            // pair still missing one. Table and column names come from strCompteClientArg, so any
            // table with station, optional application, entity, dossier and account columns can be
            // filled. bExit ends the loop when the outer recordset reaches EOF.
            bool bExit = false;
            int vlCompteurWhile, vlSavCompteurWhile;

            // Initialized so the catch block can pass the last query text. C# requires a local to
            // be definitely assigned before that use.
            string vszSqlQuery = string.Empty;
            string vszWhere001;
            string vszWhereCodeApplication;

            // Two recordsets: rstZApCAC lists the pairs to fill, and rstcoaDos is reopened for
            // each pair to find its account.
            ADODB.Recordset rstcoaDos = new ADODB.RecordsetClass();
            ADODB.Recordset rstZApCAC = new ADODB.RecordsetClass();

            try
            {
                // DISTINCT keeps one row per entity and dossier pair. One UPDATE then fills every
                // matching temporary row.
                vszSqlQuery = "Select Distinct " + strCompteClientArg.szFieldCodeEntiteCcc;
                vszSqlQuery = vszSqlQuery + ", " + strCompteClientArg.szFieldCodeDossierCcc;
                // Example with the TempRptProdUser mapping: "Select Distinct truCodeEntite,
                // truCodeDossier From TempRptProdUser", followed by the WHERE built below.
                vszSqlQuery = vszSqlQuery + " From " + strCompteClientArg.szTableNameCcc;

                vszWhere001 = Strings.Space(1) + "Where" + Strings.Space(1) + strCompteClientArg.szFieldNoPosteCcc;
                // vszWhere001 starts with " Where", so it can be appended directly to both the
                // select and the later update.
                vszWhere001 = vszWhere001 + " = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                // An empty application column name skips the application filter, so all of the
                // user's rows are considered.
                if (Strings.Len(strCompteClientArg.szFieldCodeApplicationCcc) > 0)
                {
                    vszWhereCodeApplication = Strings.Space(1) + "And" + Strings.Space(1);
                    vszWhereCodeApplication += strCompteClientArg.szFieldCodeApplicationCcc;
                    vszWhereCodeApplication = vszWhereCodeApplication + " = " + ClassesDAO.Library.szRenvChaineSQL(strCompteClientArg.vszCodeApplicationCcc, false);
                    vszWhere001 += vszWhereCodeApplication;
                }
                vszSqlQuery += vszWhere001;

                // Only rows whose client account is still NULL are read, so rows that were already
                // filled are not looked up again.
                vszSqlQuery = vszSqlQuery + " And " + strCompteClientArg.szFieldCompteClientCcc;
                vszSqlQuery += " Is Null";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstZApCAC, vszSqlQuery, strArgArg);
                // A RecordCount of 0 skips the loop. A cursor type that reports -1 would also skip
                // it, because the test requires a value above 0.
                if (rstZApCAC.RecordCount > 0)
                {
                    rstZApCAC.MoveFirst();

                    // The counter here is kept but shown nowhere. The entity variant below
                    // displays it.
                    vlCompteurWhile = 1;
                    vlSavCompteurWhile = -100000;

                    // On cherche le compte client à partir de la table DossierCompteClient
                    while (!bExit)
                    {
                        if (!rstZApCAC.EOF)
                        {
                            // Le code entité et le code dossier doivent être renseignés
                            if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeEntiteCcc)) != "")
                                && (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc)) != ""))
                            {
                                // Dossiers is joined twice: Dos01 resolves the client dossier and
                                // Dos02 resolves the entity. The account is tied to that pair.
                                vszSqlQuery = "Select dccCompte From DossierCompteClient As Dcc01 ";
                                vszSqlQuery += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
                                vszSqlQuery += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
                                vszSqlQuery = vszSqlQuery + Strings.Space(1) + "Where" + Strings.Space(1) + "Dos01.dosCodeDossier = ";
                                // The dossier and entity codes from the current row are formatted
                                // with szRenvChaineSQL before being placed in the lookup query.
                                vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc), false);
                                vszSqlQuery += " And Dos02.dosCodeDossier = ";
                                vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeEntiteCcc), false);

                                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstcoaDos, vszSqlQuery, strArgArg);
                                // With no match, the temporary rows of that pair keep a NULL
                                // account, and a later call would look them up again.
                                if (rstcoaDos.RecordCount > 0)
                                {
                                    // When several accounts match the pair, the first row returned
                                    // is used.
                                    rstcoaDos.MoveFirst();

                                    vszSqlQuery = "Update " + strCompteClientArg.szTableNameCcc + " Set ";
                                    vszSqlQuery = vszSqlQuery + strCompteClientArg.szFieldCompteClientCcc + " = ";
                                    // Example: account 'C001' gives "Update TempRptProdUser Set
                                    // truCompteClient = 'C001' Where truNoPoste = ... And
                                    // truCodeEntite = ... And truCodeDossier = ...".
                                    vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstcoaDos, "dccCompte"), false);

                                    // The update reuses the user and application filter and adds
                                    // the entity and dossier codes. It writes to every temporary
                                    // row of that pair in one statement, which is why the outer
                                    // SELECT is DISTINCT.
                                    vszSqlQuery += vszWhere001;

                                    vszSqlQuery = vszSqlQuery + " And " + strCompteClientArg.szFieldCodeEntiteCcc + " = ";
                                    vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeEntiteCcc), false);

                                    vszSqlQuery = vszSqlQuery + " And " + strCompteClientArg.szFieldCodeDossierCcc + " = ";
                                    vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc), false);

                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlQuery, strArgArg.strTbaSql,
                                        BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                                        EnumQUOTED_IDENTIFIER.No);
                                }
                                // The recordset is reopened for each pair, so it is closed every
                                // time, whether or not a row was found.
                                rstcoaDos.Close();
                            }

                            vlCompteurWhile = vlCompteurWhile + 1;
                            // The counter is saved every 30 rows. Starting from -100000, the first
                            // pass always exceeds the threshold.
                            if (vlCompteurWhile > vlSavCompteurWhile + 30)
                            {
                                vlSavCompteurWhile = vlCompteurWhile;
                            }
                            // MoveNext advances before the next EOF test. Without it the loop
                            // would handle the same pair forever.
                            rstZApCAC.MoveNext();
                        }
                        else
                        {
                            bExit = true;
                        }
                    }

                }
                // Closed after the loop, and also when the count test found no rows.
                rstZApCAC.Close();
            }
            catch (System.Exception exExceptionArg)
            {
                // Any exception from the select, a lookup or an update is reported with the method
                // name and the last query text. The loop does not resume after the catch.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exExceptionArg, "RenseignerCompteClient",
                    vszSqlQuery, BillingCore.Database.EnumWithArgLineCmde.Yes, BillingCore.Database.EnumEndPrgException.No,
                    BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Récupération du code compte client pour les états de production/facturation.
        /// </summary>
        public void RenseignerCompteClientWithCodeEntite(ref StruArg strArgArg, ref StruCompteClient strCompteClientArg)
        {
            // Same account fill as RenseignerCompteClient, but for one entity given in
            // vszCodeEntiteCcc instead of the entity column of each row.
            bool bExit = false;
            int vlCompteurWhile, vlSavCompteurWhile;

            string vszSqlQuery, vszWhere001;
            string vszWhereCodeApplication;

            ADODB.Recordset rstcoaDos = new ADODB.RecordsetClass();
            ADODB.Recordset rstZApCAC = new ADODB.RecordsetClass();

            // With no entity code given, nothing is read or updated. The entity code is fixed for
            // the whole pass, so the DISTINCT is on the dossier code alone.
            if (ClassesDAO.CopyLibrary.szNullVide(strCompteClientArg.vszCodeEntiteCcc) != "")
            {
                // Example: "Select Distinct truCodeDossier From TempRptProdUser Where truNoPoste =
                // ... And truCompteClient Is Null".
                vszSqlQuery = "Select Distinct " + strCompteClientArg.szFieldCodeDossierCcc;
                vszSqlQuery += " From " + strCompteClientArg.szTableNameCcc;

                vszWhere001 = Strings.Space(1) + "Where" + Strings.Space(1) + strCompteClientArg.szFieldNoPosteCcc;
                vszWhere001 = vszWhere001 + " = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                if (Strings.Len(strCompteClientArg.szFieldCodeApplicationCcc) > 0)
                {
                    vszWhereCodeApplication = Strings.Space(1) + "And" + Strings.Space(1);
                    vszWhereCodeApplication += strCompteClientArg.szFieldCodeApplicationCcc;
                    vszWhereCodeApplication = vszWhereCodeApplication + " = " + ClassesDAO.Library.szRenvChaineSQL(strCompteClientArg.vszCodeApplicationCcc, false);
                    vszWhere001 += vszWhereCodeApplication;
                }
                vszSqlQuery += vszWhere001;

                vszSqlQuery = vszSqlQuery + " And " + strCompteClientArg.szFieldCompteClientCcc;
                vszSqlQuery += " Is Null";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstZApCAC, vszSqlQuery, strArgArg);
                if (rstZApCAC.RecordCount > 0)
                {
                    rstZApCAC.MoveFirst();

                    vlCompteurWhile = 1;
                    vlSavCompteurWhile = -100000;

                    // On cherche le compte client à partir de la table DossierCompteClient
                    while (!bExit)
                    {
                        if (!rstZApCAC.EOF)
                        {
                            // Le code dossier doit être renseigné
                            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc)) != "")
                            {
                                vszSqlQuery = "Select dccCompte From DossierCompteClient As Dcc01 ";
                                vszSqlQuery += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
                                vszSqlQuery += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
                                vszSqlQuery = vszSqlQuery + Strings.Space(1) + "Where" + Strings.Space(1) + "Dos01.dosCodeDossier = ";
                                vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc), false);
                                vszSqlQuery += " And Dos02.dosCodeDossier = ";
                                // The entity side of the lookup is the fixed code from the
                                // structure, so every dossier is resolved against that one entity.
                                vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(strCompteClientArg.vszCodeEntiteCcc, false);

                                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstcoaDos, vszSqlQuery, strArgArg);
                                if (rstcoaDos.RecordCount > 0)
                                {
                                    rstcoaDos.MoveFirst();

                                    vszSqlQuery = "Update " + strCompteClientArg.szTableNameCcc + " Set ";
                                    vszSqlQuery = vszSqlQuery + strCompteClientArg.szFieldCompteClientCcc + " = ";
                                    vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstcoaDos, "dccCompte"), false);

                                    // The update filters on station, application and dossier code
                                    // but not on the entity column. All of the user's rows for
                                    // that dossier with the same filter receive the account found
                                    // for the given entity.
                                    vszSqlQuery += vszWhere001;

                                    vszSqlQuery = vszSqlQuery + " And " + strCompteClientArg.szFieldCodeDossierCcc + " = ";
                                    vszSqlQuery += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstZApCAC, strCompteClientArg.szFieldCodeDossierCcc), false);

                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlQuery, strArgArg.strTbaSql,
                                        BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                                        EnumQUOTED_IDENTIFIER.No);
                                }
                                rstcoaDos.Close();
                            }

                            // Affichage du compteur toutes les 30 lignes
                            vlCompteurWhile = vlCompteurWhile + 1;
                            // Every 30 rows, the progress counter in the main form is refreshed.
                            // vlCompteurWhile starts at 1 and is incremented before the test, so
                            // the first display reads 2.
                            if (vlCompteurWhile > vlSavCompteurWhile + 30)
                            {
                                // AffCompteurInFrmMain01 shows the running count on the main form,
                                // for example "Renseigner compte client 2".
                                ArgumentsDAO.AffCompteurInFrmMain01("Renseigner compte client " + Convert.ToString(vlCompteurWhile));
                                vlSavCompteurWhile = vlCompteurWhile;
                            }

                            // MoveNext is also needed here, or the loop would stay on one dossier.
                            rstZApCAC.MoveNext();
                        }
                        else
                        {
                            bExit = true;
                        }
                    }

                }

                // Unlike RenseignerCompteClient, there is no try/catch here. Database errors go to
                // the caller.
                rstZApCAC.Close();
            }
           
        }

        /// <summary>===============================================================================================
        ///  Cette fonction remplit les champs truLibelleProduit 
        ///  dans la table TempRptProdUser pour les catégorie affichées en argument.
        ///===============================================================================================</summary>
        private void RensLibelleProduitForTruOneCateg(ref StruEleFact strEleFactArg, string szWhArg, string szCategorieArg)
        {
            // Fills product labels from viewProduits01 for rows of one category. szWhArg must
            // start with the Where keyword, since it is appended right after the FROM list and
            // nothing else supplies it.
            string szRequeteSql;

            szRequeteSql = "UPDATE TempRptProdUser";
            szRequeteSql += " Set TempRptProdUser.truLibelleProduit = viewProduits01.prdLibelleProduit ";

            szRequeteSql += " From TempRptProdUser, viewProduits01 ";

            // The user filter comes first, and the category, origin and product join conditions
            // follow with And.
            szRequeteSql = szRequeteSql + szWhArg + Strings.Space(1) + "And" + Strings.Space(1);
            // The product type and the row's production category must both equal the given
            // category, so a product code shared by several types gets the label of its own type.
            szRequeteSql += "viewProduits01.prdTypeProduit = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(szCategorieArg, false);

            szRequeteSql += " And TempRptProdUser.truCatProduction = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(szCategorieArg, false);

            szRequeteSql += " And TempRptProdUser.truOrigDonnee = ";
            // Only PRODUCTION rows get labels here. Invoice and dossier rows keep what they had.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("PRODUCTION", false);

            szRequeteSql += " And TempRptProdUser.truCodeProduit Is Not Null And ";
            // Example for 'TP': rows with truCatProduction 'TP', origin PRODUCTION, a product code
            // and an empty label take the prdLibelleProduit of the product with the same code and
            // prdTypeProduit 'TP'.
            szRequeteSql += "(TempRptProdUser.truCodeProduit = viewProduits01.prdCodeProduit) And ";
            // Only empty labels are filled, so a label already set by an earlier category pass or
            // by the load is kept.
            szRequeteSql += "IsNull(TempRptProdUser.truLibelleProduit, '') = ''";

            // Each call runs one UPDATE. RensLibelleTempRptProdUser calls it once per category.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

        }

        /// <summary>===============================================================================================
        ///  Cette procédure remplit les champs TempRptProdUser.truLibelleEntite, TempRptProdUser.truLibelleCollabo,
        ///  TempRptProdUser.truLibelleProduit, les libellés de mission et de groupe, le montant de ligne de facture,
        ///  le compte client et les prix de vente dans la table TempRptProdUser.
        ///===============================================================================================</summary>
        public void RensLibelleTempRptProdUser(ref StruEleFact strEleFactArg)
        {
            string szRequeteSql, szSqlSelectWhere001;
            // strCompteClient is a local mapping structure. Initialize runs before its names are
            // set near the end.
            var strCompteClient = new StruCompteClient();
            strCompteClient.Initialize();

            // One shared user and application filter is built once and reused, so every update
            // below touches only this user's rows for this application.
            szSqlSelectWhere001 = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg,
                 "TempRptProdUser", strEleFactArg.szCodeAppliEleFact,
                 ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);

            // The entity label is the entity's own dossier name: truCodeEntite is matched against
            // Dossiers.dosCodeDossier.
            szRequeteSql = "UPDATE TempRptProdUser";
            szRequeteSql += " Set TempRptProdUser.truLibelleEntite = Dossiers.dosNomDossier ";
            szRequeteSql += " From TempRptProdUser, Dossiers ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            // Rows whose entity code matches no dossier keep their current label. No fallback
            // follows for truLibelleEntite.
            szRequeteSql += "TempRptProdUser.truCodeEntite = Dossiers.dosCodeDossier";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // Mis pour remplir le libellé du collabo.
            szRequeteSql = "UPDATE TempRptProdUser";
            // The collaborator name comes from Collaborateurs.colNomCollabo, joined on the
            // collaborator code.
            szRequeteSql += " Set TempRptProdUser.truLibelleCollabo = Collaborateurs.colNomCollabo ";
            szRequeteSql += " From TempRptProdUser, Collaborateurs ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "(TempRptProdUser.truCodeCollabo = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // This runs after the join on Collaborateurs, so it fills only rows whose collaborator
            // code did not match. Those rows show their code as the label.
            szRequeteSql = "UPDATE TempRptProdUser";
            szRequeteSql += " Set TempRptProdUser.truLibelleCollabo = TempRptProdUser.truCodeCollabo ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truLibelleCollabo Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // One pass per category. TP, FD, KM and FM are the only categories whose labels come
            // from viewProduits01. Other rows fall back to the product code at 2832.
            RensLibelleProduitForTruOneCateg(ref strEleFactArg, szSqlSelectWhere001, "TP");
            RensLibelleProduitForTruOneCateg(ref strEleFactArg, szSqlSelectWhere001, "FD");
            RensLibelleProduitForTruOneCateg(ref strEleFactArg, szSqlSelectWhere001, "KM"); 
            RensLibelleProduitForTruOneCateg(ref strEleFactArg, szSqlSelectWhere001, "FM");

            // Rows still NULL after the four category passes get their product code. An
            // empty-string label is not NULL and is left as is.
            szRequeteSql = "UPDATE TempRptProdUser ";
            szRequeteSql += " Set TempRptProdUser.truLibelleProduit = TempRptProdUser.truCodeProduit ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truLibelleProduit Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // Mission labels are filled first. The code fallback that follows applies only to rows
            // the join left NULL.
            RensLibelleMissionInTableTemporaire(ref strEleFactArg.strArg, "TempRptProdUser", "tru", false, false, true, strEleFactArg.szCodeAppliEleFact);

            // Rows whose label stayed NULL after the MissionCode join show the mission code
            // instead.
            szRequeteSql = "UPDATE TempRptProdUser ";
            szRequeteSql += " Set TempRptProdUser.truLibelleMission = TempRptProdUser.truCodeMission ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truLibelleMission Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // No join fills the group label here, so every NULL group label takes the group code.
            szRequeteSql = "UPDATE TempRptProdUser ";
            szRequeteSql += " Set TempRptProdUser.truLibelleGroupe = TempRptProdUser.truCodeGroupe ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truLibelleGroupe Is Null";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // Mis pour remplir le montant ht de la ligne de facture.

            szRequeteSql = "UPDATE TempRptProdUser";
            // truMtLigneFacture comes from LignesFactures.lfaMontant through
            // truNoEnregLigneFacture. Rows without a matching invoice line keep their value.
            szRequeteSql += " Set TempRptProdUser.truMtLigneFacture = LignesFactures.lfaMontant ";
            szRequeteSql += " From TempRptProdUser, LignesFactures ";

            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truNoEnregLigneFacture = LignesFactures.lfaNoEnreg";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);
            
            // The client account is filled per entity and dossier pair for the current user and
            // application through the generic RenseignerCompteClient. These names map its columns
            // onto TempRptProdUser.
            strCompteClient.szTableNameCcc = "TempRptProdUser";
            strCompteClient.szFieldNoPosteCcc = "truNoPoste";
            strCompteClient.szFieldCodeApplicationCcc = "truCodeApplication";
            strCompteClient.szFieldCompteClientCcc = "truCompteClient";
            strCompteClient.szFieldCodeEntiteCcc = "truCodeEntite";
            strCompteClient.szFieldCodeDossierCcc = "truCodeDossier";
            strCompteClient.vszCodeApplicationCcc = strEleFactArg.szCodeAppliEleFact;
            // RenseignerCompteClient catches its own exceptions, so the remaining updates below
            // still run after a failure there.
            RenseignerCompteClient(ref strEleFactArg.strArg, ref strCompteClient);

            szRequeteSql = "UPDATE TempRptProdUser";
            // The budgeted sale price comes from DossierSuppl through the row's dossier record
            // number.
            szRequeteSql += " Set TempRptProdUser.truPrixDeVenteBudgeteSurLeDossier = DossierSuppl.dopPrixDeVenteBudgeteSurLeDossier";
            szRequeteSql += " From TempRptProdUser, DossierSuppl ";
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            // Only NULL budget prices are overwritten, so values set when the table was loaded are
            // kept.
            szRequeteSql += "TempRptProdUser.truPrixDeVenteBudgeteSurLeDossier Is Null And ";
            szRequeteSql += "(TempRptProdUser.truNoEnregDos = DossierSuppl.dopNoEnregDos)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            szRequeteSql = "UPDATE TempRptProdUser";
            // For each TP time line, this sums the sale totals of the FM and KM lines that point
            // to it through proNoEnregProTP. With none, Sum returns NULL.
            szRequeteSql += " Set TempRptProdUser.truTotalVenteFMKMLigneTemps = (";
            // Example: a TP line whose record number is 10, with an FM line of 50 and a KM line of
            // 20 whose proNoEnregProTP is 10, gets 70.
            szRequeteSql += "Select Sum(Pro01.proPrixVenteTotal) From Production As Pro01 ";
            szRequeteSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) ";
            szRequeteSql += "Where Pro01.proNoEnregProTP = TempRptProdUser.truNoEnregProduction";
            szRequeteSql += " And Caf01.cafCodeCategorie In (";
            // The true flag appears to add the separating comma after 'FM', giving In ('FM','KM').
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("FM", true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("KM", false) + "))";

            // The outer WHERE limits the update to the user's TP rows of origin PRODUCTION. Other
            // categories keep their value in truTotalVenteFMKMLigneTemps.
            szRequeteSql = szRequeteSql + szSqlSelectWhere001 + Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "TempRptProdUser.truCatProduction = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("TP", false);
            szRequeteSql += " And TempRptProdUser.truOrigDonnee = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("PRODUCTION", false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strEleFactArg.strArg.strTbaSql,
                BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);

            // The order above matters: each join fill runs before the fallback that copies a code
            // into the NULL labels it left.
            return;
        }

        /// <summary>=================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table
        ///  Production concernant l'option reprise A_N (proRepriseAN) et les
        ///  statuts des lignes de production en cours (proEtatEnCours).
        ///=================================================================</summary>
        public string szRenvQryForFiltreProRepriseAN(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szRadicalTableArg)
        {
            // Builds the reprise and in-progress status conditions for production lines. The alias
            // prefix is optional. Both conditions go through the AND helper, and the result is ''
            // when neither applies.
            string szRequeteSql, szRadicalTableWhile, szIsNullTableWhile;

            szRequeteSql = "";

            if (ClassesDAO.CopyLibrary.szNullVide(szRadicalTableArg) == "")
            {
                szRadicalTableWhile = "";
            }
            else
            {
                // Example: 'Production' gives the prefix 'Production.' and the column
                // 'Production.proRepriseAN'.
                szRadicalTableWhile = szRadicalTableArg + ".";
            }

            // IsNull maps a missing reprise flag to 0. Such lines therefore count as "without
            // reprise" and are left out of the "reprise only" choice.
            szIsNullTableWhile = "IsNull(" + szRadicalTableWhile + "proRepriseAN, 0) = ";
            switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesProductionRepriseANFrm)
            {
                // With and without reprise combined: no condition is needed.
                case (int)EnumElementsProdRepriseAN.AvecSansRepriseAN:
                    break;
                case (int)EnumElementsProdRepriseAN.SansRepriseAXFM:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    // Example: "without reprise" on Production gives
                    // "IsNull(Production.proRepriseAN, 0) = " followed by the integer for false.
                    szRequeteSql += szIsNullTableWhile + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    break;
                case (int)EnumElementsProdRepriseAN.RepriseANFM:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szIsNullTableWhile + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
            }

            // The status filter is added only when some, but not all, status boxes are ticked.
            // With all ticked, every line would pass anyway. With none ticked, the IN list would
            // be empty or would keep only an empty code, so no filter is written in either case.
            if (!bAllSelStatutLineProdUnselectedWithStruSelStatutLigProdEnCours(ref strFiltrePrcp01Arg.strSelStatutLigProdEnCours) &&
                !bAllSelStatutLineProdSelectedWithStruSelStatutLigProdEnCours(ref strFiltrePrcp01Arg.strSelStatutLigProdEnCours))
            {
                // Filtrage uniquement si une partie seulement des statuts est cochée
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: only EC and AB ticked give "IsNull(Production.proEtatEnCours, 0) In
                // ('EC','AB')". A NULL status becomes 0 and is not in that list.
                szRequeteSql += "IsNull(" + szRadicalTableWhile + "proEtatEnCours, 0) In ";
                szRequeteSql += szQryWhereInLstStruSelStatutLigProdEnCours(ref strFiltrePrcp01Arg.strSelStatutLigProdEnCours, true);
            }

            // Returns '' with "with and without reprise" chosen and the status boxes all ticked or
            // all unticked.
            return szRequeteSql;
        }

        /// <summary>=================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table
        ///  Production concernant l'option reprise lien avec ligne facture :
        ///  Nb. Toutes les lignes de production, sont faites maintenant avec la colonne proNoEnregLfa.
        ///=================================================================</summary>
        public string szRenvQryForFiltreProLfa(ref StruFiltrePrcp01 strFiltrePrcp01Arg, string szRadicalTableArg)
        {
            // Returns a single condition on the production line's invoice link, chosen by
            // enumFiltreProLfaFrm. Unlike the other builders it never calls the AND helper, so the
            // caller adds it before appending.
            string szRequeteSql = "", szRadicalTableWhile;

            // An empty table name gives bare column names, which lets the same filter run against
            // a single unaliased table.
            if (ClassesDAO.CopyLibrary.szNullVide(szRadicalTableArg) == "")
            {
                szRadicalTableWhile = "";
            }
            else
            {
                szRadicalTableWhile = szRadicalTableArg + ".";
            }

            switch (strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm)
            {
                case EnumFiltreProLfa.LigneFacture:
                    // A link number of 0 or NULL means "nothing chosen". It returns an empty
                    // string rather than matching unlinked lines.
                    if (ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregLfaForFiltreProLfaFrm) != 0)
                    {
                        szRequeteSql = szRadicalTableWhile + "proNoEnregLfa = ";
                        // Example: line number 42 on alias Pro01 gives "Pro01.proNoEnregLfa = 42".
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregLfaForFiltreProLfaFrm, false);
                    }
                    break;
                case EnumFiltreProLfa.Facture:
                    // A zero or null invoice number returns '', as for the line case.
                    if (ClassesDAO.CopyLibrary.lNullZero(strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregFacForFiltreProLfaFrm) != 0)
                    {
                        // The subquery gathers every invoice line of the chosen invoice, so a
                        // production line matches when it is linked to any line of that invoice.
                        szRequeteSql = szRadicalTableWhile + "proNoEnregLfa In (Select Lfa101.lfaNoEnreg ";
                        szRequeteSql += "From LignesFactures As Lfa101 ";
                        szRequeteSql += "Where Lfa101.lfaNoEnregFac = ";
                        // Example: invoice 7 gives "Pro01.proNoEnregLfa In (Select
                        // Lfa101.lfaNoEnreg From LignesFactures As Lfa101 Where
                        // Lfa101.lfaNoEnregFac = 7)". The Lfa101 alias is fixed and must not clash
                        // with an alias in the outer query.
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregFacForFiltreProLfaFrm, false);
                        szRequeteSql += ")";
                    }
                    break;
                case EnumFiltreProLfa.ProductionLignes:
                    // This case tests proNoEnreg, the line's own record number, not proNoEnregLfa.
                    // Any line with a non-zero record number passes.
                    szRequeteSql = "IsNull(" + szRadicalTableWhile + "proNoEnreg, 0) <> 0";
                    break;
                // Without a specific invoice link, no filter is produced and the caller adds
                // nothing.
                case EnumFiltreProLfa.None:
                    break;
            }

            // An enum value outside the four cases also returns ''.
            return szRequeteSql;
        }

        /// <summary>===========================================================================================================
        ///  Cette fonction est utilisée pour construire le filtrage de la table Production concernant critères sélectionnés dans la partie gauche
        ///  Elle réalise le filtrage global concernant les lignes de production avec le filtrage sur
        ///  les catégories (possibilité de sélectionner les lignes de factures) et les filtrages sur les dates.
        ///  Nb. - Cette fonction s'appelle uniquement dans le frmPrcp01 pour capter les sélections dans la partie gauche.
        ///===========================================================================================================</summary>
        public void CreeQryWhereFrmPrincip01(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Builds two WHERE clauses from the main form's left-hand criteria and stores them in
            // the filter: one on Production and one on viewEtatsTtc01, plus a copy of the
            // Production clause taken before its date bounds. szQryWhereMillesimeDossier
            // accumulates the viewEtatsTtc01 side and szRequeteSql the Production side.
            string szQryWhereMillesimeDossier, szRequeteSql, szFieldTypeGestionBudgetMission, szFieldTypeGestionBudgetMissionProd;

            szQryWhereMillesimeDossier = "";
            szRequeteSql = "";
            // The two prefixes are the same test on Production and on viewEtatsTtc01. Both filters
            // are always edited together.
            szFieldTypeGestionBudgetMissionProd = "IsNull(Production.misTypeGestionBudgetMission, '')" + Strings.Space(1) + "=";
            szFieldTypeGestionBudgetMission = "IsNull(viewEtatsTtc01.misTypeGestionBudgetMission, '')" + Strings.Space(1) + "=";

            // Every paired criterion appends the same comparison to both clauses, so they stay in
            // step. For example, a millésime set on the form filters Production and viewEtatsTtc01
            // alike.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime)
            {
                case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurUnique:     // Un millésime
                    // Here only null is checked, not '*'. Unlike the other builders, this form
                    // filter does not use bTesteDataFiltrePrcp01String for these fields.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // Column names are written in square brackets here, the SQL Server quoted
                        // form, while the IsNull tests below use bare names. Both refer to the
                        // same columns.
                        szRequeteSql += "[Production].[misCodeMillesime] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeMillesime] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm, false);
                    }
                    break;

                case (int)EnumElementMillesimeCriteresSelection.MillesimeValeurDebutFin:     // Periode de millesimes
                    // Example: millésimes '2020' to '2022' add ">= '2020'" and "<= '2022'" on both
                    // sides.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[misCodeMillesime] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeMillesime] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeDebFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[misCodeMillesime] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeMillesime] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszMillesimeFinFrm, false);
                    }
                    break;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // The responsible, collaborator, contact, manager and signing-expert filters read
                // columns that the Production source must carry itself, such as
                // misResponsableMission and codeExpertComptableSignataire, since no join is
                // written here.
                szRequeteSql += "[Production].[misResponsableMission] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misResponsableMission] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[misCollaborateurMission] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCollaborateurMission] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[responsableEntreprise] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[responsableEntreprise] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise, false);
            }

            // The contact and dossier-manager filters skip only null values, so '*' is compared
            // literally here.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[interlocuteurDossier] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[interlocuteurDossier] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[dosResponsableDossier] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[dosResponsableDossier] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[codeExpertComptableSignataire] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[codeExpertComptableSignataire] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }

            // Only null dossier codes are skipped here, so '*' as a dossier code is compared
            // literally.
            switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier)
            {
                case (int)EnumElementsCriteresDossiers.Dossier:     // Un dossier
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[misCodeDossier] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeDossier] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier, false);
                    }
                    break;

                case (int)EnumElementsCriteresDossiers.PeriodeDossiers:    // Une période de dossiers
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[misCodeDossier] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeDossier] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[misCodeDossier] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[misCodeDossier] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
            }

            // Mission codes follow the same single-or-range pattern, written to both clauses.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission)
            {
                case (int)EnumElementsCriteresCodeMission.CodeMissionUnique:     // Un code mission
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micCodeMission] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micCodeMission] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission, false);
                    }
                    break;

                case (int)EnumElementsCriteresCodeMission.CodeMissionDebFin:    // Période de code mission
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micCodeMission] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micCodeMission] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micCodeMission] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micCodeMission] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMissionFin, false);
                    }
                    break;
            }

            // Mission labels use whole-label comparisons on both sides, with no wildcard.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpLibelleMission)
            {
                case (int)EnumElementsCriteresLibelleMission.LibelleMissionUnique:     // Un libellé de mission
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micLibelleMission] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micLibelleMission] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMission, false);
                    }
                    break;

                case (int)EnumElementsCriteresLibelleMission.LibelleMissionDebFin:    // Période de libellé de mission
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micLibelleMission] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micLibelleMission] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[micLibelleMission] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[micLibelleMission] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszLibelleMissionFin, false);
                    }
                    break;
            }

            // Mission status filters write the fixed text "= 0" and "= 1" directly, without
            // szRenvNbreSQLInteger as the other builders use.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrou)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non verrouillée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misVerrouillee, 0) = 0";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misVerrouillee, 0) = 0";
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission verrouillée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misVerrouillee, 0) = 1";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misVerrouillee, 0) = 1";
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionCloture)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non cloturée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misCloture, 0) = 0";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misCloture, 0) = 0";
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission cloturée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misCloture, 0) = 1";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misCloture, 0) = 1";
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionTransfert)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non transferee
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misTransferee, 0) = 0";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misTransferee, 0) = 0";
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission transferee
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misTransferee, 0) = 1";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misTransferee, 0) = 1";
                    break;
            }

            // The budget-type codes go to both clauses, each with its own IsNull prefix built at
            // the start.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm)
            {
                case (int)EnumElementsGestionBudgetMissions.BudgetDetaille:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMissionProd + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.BudgetGlobal:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMissionProd + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.SansBudget:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMissionProd + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_SANS", false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_SANS", false);
                    break;
                case (int)EnumElementsGestionBudgetMissions.PasDeGestionBudget:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += szFieldTypeGestionBudgetMissionProd + ClassesDAO.Library.szRenvChaineSQL("", false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += szFieldTypeGestionBudgetMission + ClassesDAO.Library.szRenvChaineSQL("", false);
                    break;
            }

            // Production-billing status uses the same two-case pattern as lock, closing and
            // transfer.
            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionProductionFacturation)
            {
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionNonCoche:     // Mission non productionnée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misProductionFacturation, 0) = 0";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misProductionFacturation, 0) = 0";
                    break;
                case (int)EnumElementsStatutMissionASelectionner.StatutMissionCoche:     // Mission productionnée
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.misProductionFacturation, 0) = 1";

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.misProductionFacturation, 0) = 1";
                    break;
            }

            // Here the collaborator choice is compared with EnumElementsCriteresDossiers values,
            // as in szRenQryWhereRptColCodeCollabo. szRenvQryWhereRptCriteresProduction uses
            // EnumElementsCriteresCollaborateur instead. Keep each caller's enum when editing.
            switch (strFiltrePrcp01Arg.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                // The collaborator code filter is written only on Production. The single code
                // skips empty and '*', while the range bounds skip only null.
                case (int)EnumElementsCriteresDossiers.Dossier:     // Un collaborateur
                    if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[colCodeCollabo] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaborateur, false);
                    }
                    break;

                case (int)EnumElementsCriteresDossiers.PeriodeDossiers:     // Une période de collaborateurs
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[colCodeCollabo] >=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[colCodeCollabo] <=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeCollaboFin, false);
                    }
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact)
            {
                case (int)EnumElementsCriteresGroupeFacture.Groupe:     // Un groupe de facturation
                    // The single group code skips '*' through bTesteDataFiltrePrcp01String, while
                    // the single dossier and mission code above skip only null.
                    if (bTesteDataFiltrePrcp01String(ref strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[grpCodeGroupe] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[grpCodeGroupe] = " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation, false);
                    }
                    break;

                case (int)EnumElementsCriteresGroupeFacture.PeriodeGroupe:     // Une période de groupe de facturation
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[grpCodeGroupe] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[grpCodeGroupe] >= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "[Production].[grpCodeGroupe] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "[viewEtatsTtc01].[grpCodeGroupe] <= " +
                            ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFactFin, false);
                    }
                    break;
            }

            switch (strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutGroupeArchive)
            {
                case (int)EnumElementsStatutDossierASelectionner.TousStatutDossierCoches:     // Tous les statuts confondus
                    break;
                case (int)EnumElementsStatutDossierASelectionner.NonArchive:     // Un groupe de facturation NON archivé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.grpArchive, 0) = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.grpArchive, 0) = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    break;
                case (int)EnumElementsStatutDossierASelectionner.Archive:     // Un groupe de facturation archivé
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                    szRequeteSql += "IsNull(Production.grpArchive, 0) = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                    szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.grpArchive, 0) = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    break;
            }

            // The entity code is only null-tested here, so '*' would be compared literally on both
            // sides.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[grpCodeEntite] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[grpCodeEntite] = " +
                    ClassesDAO.Library.szRenvChaineSQL(strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            // The dossier archive test runs only when a choice is set. All statuses adds nothing.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive))
            {
                // The dossier archive choice goes to both clauses. Archived means any non-zero
                // value after IsNull.
                switch (strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive)
                {
                    case (int)EnumElementsStatutDossierASelectionner.TousStatutDossierCoches:     // Tous les statuts confondus
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.NonArchive:     // Un dossier NON archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.Archive:     // Un dossier archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);

                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                        szQryWhereMillesimeDossier += "IsNull(viewEtatsTtc01.dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }

            // Only the Production filter gets the collaborator archive test. viewEtatsTtc01
            // receives no colEstBloque condition.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive))
            {
                switch (strFiltrePrcp01Arg.strFiltreCollabos.viGrpColArchive)
                {
                    // The collaborator choice is compared with
                    // EnumElementsStatutDossierASelectionner members here, and a NULL colEstBloque
                    // counts as active.
                    case (int)EnumElementsStatutDossierASelectionner.NonArchive:     // Un collaborateur actif
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.colEstBloque, 0)" + Strings.Space(1) + "=" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                    case (int)EnumElementsStatutDossierASelectionner.Archive:     // Un collaborateur archivé
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.colEstBloque, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) +
                            ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
                        break;
                }
            }

            // The category list is always wrapped in parentheses. With no category ticked, the
            // filter becomes "In ('')" and keeps no production row.
            string szRequeteSql002 = szQryWhereInLstSelProdCat(ref strFiltrePrcp01Arg.strSelProdCat, true);
            if (Strings.Len(szRequeteSql002) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                // Example: FD ticked gives "Production.cafCodeCategorie In  ('FD')" on the
                // Production side only.
                szRequeteSql += "Production.cafCodeCategorie In " + szRequeteSql002;
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm))
            {
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm)
                {
                    // Lignes non facturees
                    case (int)EnumElementsProductionNonFactureeFacturee.LignesNonFaturees:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // The "invoiced" state here is read from proNoEnregLfa, while
                        // szRenvQryWhereRptForDatasProduction uses a column named by the caller.
                        szRequeteSql += "IsNull(Production.proNoEnregLfa, 0) = 0";
                        break;

                    // Lignes déjà facturees
                    case (int)EnumElementsProductionNonFactureeFacturee.LignesDejaFacturees:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.proNoEnregLfa, 0) <> 0";
                        break;
                }
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm))
            {
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
                {
                    // Lignes facturables
                    case (int)EnumElementsStatutFacturationLigneProduction.Facturable:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        // NULL becomes 0 here, so a missing flag counts as billable, the same as
                        // at 1029.
                        szRequeteSql += "IsNull(Production.proLigneNonFacturable, 0) <> " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;

                    // Lignes non facturables
                    case (int)EnumElementsStatutFacturationLigneProduction.NonFacturable:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.proLigneNonFacturable, 0) =" +
                            ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;
                }
            }

            // proLigneFacturee uses the same IsNull tests as szRenvQryWhereRptForDatasProduction,
            // so only 1 counts as invoiced.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm))
            {
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm)
                {
                    case (int)EnumElementsNonFactureeFacturee.LignesNonFaturees:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.proLigneFacturee, 0) = 0";
                        break;

                    case (int)EnumElementsNonFactureeFacturee.LignesDejaFacturees:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "IsNull(Production.proLigneFacturee, 0) = 1";
                        break;
                }
            }

            // The Lfa and reprise filters are qualified with the Production table name, which
            // matches the bracketed names used above.
            string szRequeteSql003 = szRenvQryForFiltreProLfa(ref strFiltrePrcp01Arg, "Production");
            // Both builders are called with 'Production', so their conditions read
            // Production.proNoEnregLfa, Production.proRepriseAN and Production.proEtatEnCours.
            if (ClassesDAO.CopyLibrary.szNullVide(szRequeteSql003) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szRequeteSql003;
            }

            string szRequeteSql004 = szRenvQryForFiltreProRepriseAN(ref strFiltrePrcp01Arg, "Production");
            if (ClassesDAO.CopyLibrary.szNullVide(szRequeteSql004) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += szRequeteSql004;
            }

            // The deferred-billing test is written only on Production and is part of the date-free
            // copy.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm))
            {
                switch (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm)
                {
                    case (int)EnumElementsFacturationUlterieure.FacturationUlterieure:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "Production.proDateFacturationUlterieure Is Not Null";
                        break;

                    case (int)EnumElementsFacturationUlterieure.AucuneFacturationUlterieure:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                        szRequeteSql += "Production.proDateFacturationUlterieure Is Null";
                        break;
                }
            }

            // This copy is taken before the date bounds are added. It gives callers the same
            // production filter without the proDate range.
            strFiltrePrcp01Arg.strFiltreDatasEntete.szQryWhereProdSansDate = szRequeteSql;

            // The date bounds are added after the date-free copy at 3593. On the billing side they
            // use facDate.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut))
            {
                // szRenvDateSQLSqlSrvr is used for both sides, so dates here are always formatted
                // for SQL Server, unlike szRenvQryWhereRptForDatasProduction, which forwards
                // bSqlServerArg.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[proDate] >= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                // Example: a start date puts "[Production].[proDate] >= <date>" on the production
                // side and "[viewEtatsTtc01].[facDate] >= <date>" on the billing side.
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[facDate] >= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSql);
                szRequeteSql += "[Production].[proDate] <= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMillesimeDossier);
                szQryWhereMillesimeDossier += "[viewEtatsTtc01].[facDate] <= " +
                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin, false);
            }

            // Two filters are built in parallel. szQryWhereFacturation targets viewEtatsTtc01 and
            // uses facDate for the date range. szQryWhereProduction targets Production and uses
            // proDate. Some criteria, such as collaborator, category, line status and Lfa, go only
            // into the production filter.
            strFiltrePrcp01Arg.strFiltreDatasEntete.szQryWhereFacturation = szQryWhereMillesimeDossier;
            // The three output fields are overwritten on every call, so a criterion cleared on the
            // form disappears from the stored clauses on the next call.
            strFiltrePrcp01Arg.strFiltreDatasEntete.szQryWhereProduction = szRequeteSql;
            return;
        }

        #endregion
    }
}
