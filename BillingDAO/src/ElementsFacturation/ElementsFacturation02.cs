/*
 * Fills the temporary table TempRptProdUser with one row per production or invoice record for the
 * current user and application code, and can then show the rows as a report, save them as a PDF or
 * export them to a spreadsheet. The public entry points build a StruEleFact structure: filters,
 * decimals and the application code. They then call LancerRemplirTableTruEleFact, which clears the
 * old rows, prepares the query parts and walks the source records with the break loop helpers of
 * LibraryBdd. For each chunk it calls RemplirTableTruEleFactBoucle, which adds the destination
 * rows. In view mode, each record's gap between its invoice-line amount and its sale amount is
 * added to running totals at four break levels: entity, group, level two and level three. When a
 * level's key changes, its total is written back by an UPDATE. All state travels in the
 * StruEleFact passed by ref, so nested calls see each other's changes to totals, previous keys and
 * the row counter.
 */
using System;
using ADODB;

namespace BillingDAO.ElementsFacturation
{
    // Classe pour les éléments de facture
    public class ElementsFacturation02
    {
        /// <summary>
        /// Shared argument context: it supplies the filter data source and the progress and window
        /// calls on the main form used below.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the helper objects: SQL string builders, ADO record helpers, temp-table
        /// query builders, and ElementsFacturation01, which builds the WHERE clause and fills the
        /// labels.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // CONSTRUCTEUR
        public ElementsFacturation02(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // The query helper is built from the same two objects the class keeps, so it works on
            // the same arguments and helpers.
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        // Renvoyer la concaténation de la mission avec le millésime séparé par un '-'
        // La variable strEleFactArg.JeuCmaOrig doit contenir la table viewMissions03
        private string szConcatMisMilWithRcd(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // Reads the current row of JeuCmaOrig, so the recordset must be open and positioned on
            // a record. Null fields become empty strings, so mission "M1" with millesime "2020"
            // gives "M1-2020", and two null fields give "-". The result is written to truMisMil
            // and is also the level key compared against vszCodeMisMilPcdt.
            return (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "micCodeMission")) + "-" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeMillesime")));
        }

        // Mettre a jour la table temporaire avec le total des écarts de l'enregistrement sur le niveau 3 de la rupture en cours
        private void UpdateTruEcartEleFactRuptTrois(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            string szUpdate;

            // Writes the level-three gap total only when it is non-zero. The WHERE clause uses the
            // previous keys (the *Pcdt values), so the rows updated belong to the group that has
            // just ended, not to the current record.
            if (ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois) != 0)
            {
                // The total is turned into SQL text with as many decimals as
                // lNbreDecimalesForMonnaie, the same decimal count used for money columns
                // elsewhere in this class.
                szUpdate = "Update TempRptProdUser Set truEcartEleFactRuptTrois = " +
                    ClassesDAO.Library.szRenvNbreSQLDouble(strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois, strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaie, false, true);
                // Appends the WHERE clause built from the argument structure and the application
                // code. The same builder is used by every UPDATE and by the export in this class,
                // so all of them address the same set of rows.
                szUpdate += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);

                szUpdate += " " + "And" + " " + "truCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeEntPcdt, false);
                szUpdate += " " + "And" + " " + "truCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeGrpPcdt, false);
                // Level three filters on both the dossier and the mission-millesime columns in
                // either mode; the flag only swaps the order of the two conditions. Level two, by
                // contrast, filters on just one of them.
                szUpdate += " " + "And" + " ";
                if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                {
                    szUpdate += "truCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeDosPcdt, false);
                }
                else
                {
                    szUpdate += "truMisMil = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt, false);
                }
                szUpdate += " " + "And" + " ";
                if (!strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                {
                    szUpdate += "truCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeDosPcdt, false);
                }
                else
                {
                    szUpdate += "truMisMil = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt, false);
                }

                // Runs with the no-dialog and no-program-end exception flags, so a failed UPDATE
                // does not stop the fill.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdate, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // When this runs after the fill loop, JeuCmaOrig has already been closed at the end of
            // RemplirTableTruEleFactBoucle, so only the UPDATE happens and the keys are left as
            // they are.
            if (strEleFactArg.JeuCmaOrig.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (!((Recordset)strEleFactArg.JeuCmaOrig).EOF)
                {
                    // Refreshes the inner key of the current grouping. When level two is the
                    // dossier (bRuptDeuxDosFrm), the inner key is mission-millesime; otherwise it
                    // is the dossier. This matches the level-three comparisons in
                    // RensDatasDebutEnteteBoucleForTru.
                    if (!strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                    {
                        strEleFactArg.strEleFactRupt.vszCodeDosPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier"));
                    }
                    else
                    {
                        strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt = szConcatMisMilWithRcd(ref strEleFactArg);
                    }
                }
            }

            // The total is reset even when nothing was written, so the next group starts
            // accumulating from zero.
            strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois = 0;
        }


        // Mettre a jour la table temporaire avec le total des écarts de l'enregistrement sur le niveau 2 de la rupture en cours
        private void UpdateTruEcartEleFactRuptDeux(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            string szUpdate;

            // A change at level two also closes the inner group, so level three is flushed first.
            // Its total and key are handled before the level-two UPDATE is built.
            UpdateTruEcartEleFactRuptTrois(ref strEleFactArg);

            if (ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux) != 0)
            {
                szUpdate = "Update TempRptProdUser Set truEcartEleFactRuptDeux = " +
                    ClassesDAO.Library.szRenvNbreSQLDouble(strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux, strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaie, false, true);
                szUpdate += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                szUpdate += " " + "And" + " " + "truCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeEntPcdt, false);
                szUpdate += " " + "And" + " " + "truCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeGrpPcdt, false);
                szUpdate += " " + "And" + " ";
                // Level two filters on a single key: the dossier when rows are grouped by dossier,
                // otherwise the mission-millesime string.
                if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                {
                    szUpdate += "truCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeDosPcdt, false);
                }
                else
                {
                    szUpdate += "truMisMil = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt, false);
                }

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdate, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            if (strEleFactArg.JeuCmaOrig.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (!((Recordset)strEleFactArg.JeuCmaOrig).EOF)
                {
                    // Refreshes the outer key. Together with the refresh done by the level-three
                    // call above, both previous keys now match the current record.
                    if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                    {
                        strEleFactArg.strEleFactRupt.vszCodeDosPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier"));
                    }
                    else
                    {
                        strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt = szConcatMisMilWithRcd(ref strEleFactArg);
                    }
                }
            }
            // Resetting here keeps the level-two total limited to the records of a single group.
            // The line value truEcartEleFactLigne is read from this running total.
            strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux = 0;
        }


        // Mettre a jour la table temporaire avec le total des écarts de l'enregistrement sur le niveau de Groupe de la rupture en cours
        private void UpdateTruEcartEleFactGroupe(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            string szUpdate;

            // Calls level three and then level two, and level two calls level three again. The
            // second level-three call finds a zero total, so it sends no UPDATE and only refreshes
            // its key again.
            UpdateTruEcartEleFactRuptTrois(ref strEleFactArg);
            UpdateTruEcartEleFactRuptDeux(ref strEleFactArg);

            // The group UPDATE filters on the previous entity and group only, so it touches every
            // row of the group that has just ended.
            if (ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe) != 0)
            {
                szUpdate = "Update TempRptProdUser Set truEcartEleFactGroupe = " +
                    ClassesDAO.Library.szRenvNbreSQLDouble(strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe, strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaie, false, true);
                szUpdate += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                szUpdate += " " + "And" + " " + "truCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeEntPcdt, false);
                szUpdate += " " + "And" + " " + "truCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeGrpPcdt, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdate, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            if (strEleFactArg.JeuCmaOrig.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (!((Recordset)strEleFactArg.JeuCmaOrig).EOF)
                {
                    // Only the group key is refreshed here. The dossier and mission keys were
                    // already refreshed by the cascading calls above.
                    strEleFactArg.strEleFactRupt.vszCodeGrpPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeGroupe"));
                }
            }
            strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe = 0;
        }


        // Mettre a jour la table temporaire avec le total des écarts de l'enregistrement sur le niveau d'Entité de la rupture en cours
        private void UpdateTruEcartEleFactEntite(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            string szUpdate;

            UpdateTruEcartEleFactRuptTrois(ref strEleFactArg);
            UpdateTruEcartEleFactRuptDeux(ref strEleFactArg);
            // Cascades through every inner level. Level three runs four times in total and level
            // two twice. Only the first call at each level can find a non-zero total, so each
            // level writes at most once.
            UpdateTruEcartEleFactGroupe(ref strEleFactArg);

            // Unlike the other levels, this UPDATE has no non-zero check. It always runs, and
            // writes 0 to the entity's rows when no gap was accumulated, which happens for example
            // when view mode is off.
            szUpdate = "Update TempRptProdUser Set truEcartEleFactEntite = " +
                ClassesDAO.Library.szRenvNbreSQLDouble(strEleFactArg.strEleFactRupt.vlfTotEcartRuptEntite, strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaie, false, true);
            szUpdate += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            // Filters only on the previous entity code, so every row of the entity that has just
            // ended gets the same entity total.
            szUpdate += " " + "And" + " " + "truCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEleFactArg.strEleFactRupt.vszCodeEntPcdt, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdate, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (strEleFactArg.JeuCmaOrig.State == (int)ObjectStateEnum.adStateOpen)
            {
                if (!((Recordset)strEleFactArg.JeuCmaOrig).EOF)
                {
                    // The entity key is taken from the grpCodeEntite column of the current record.
                    strEleFactArg.strEleFactRupt.vszCodeEntPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeEntite"));
                }
            }
            strEleFactArg.strEleFactRupt.vlfTotEcartRuptEntite = 0;
        }


        // Retourner le nom de la rubrique en fonction de la catégorie dans la table temporaire;
        // Voir la fonction GetOrigineValueCategory dans RequeteSql01.vb
        // vszCategorieArg = strForTru.szCat
        private string vszRensFieldTruCatProductionFacture(string vszCategorieArg)
        {
            string szReturn;

            // The category is compared exactly and is case-sensitive, after null becomes an empty
            // string. Several codes share one bucket: FM and KM give "02FMKM", AN and FAE give
            // "06ANFAE", and thirteen codes give "07FACTURES". The two-digit prefixes make the
            // buckets sort from 01 to 08 as text.
            switch (ClassesDAO.CopyLibrary.szNullVide(vszCategorieArg))
            {
                case "TP":
                    szReturn = "01TP";
                    break;
                case "FM":
                    szReturn = "02FMKM";
                    break;
                case "KM":
                    szReturn = "02FMKM";
                    break;
                case "FD":
                    szReturn = "03FD";
                    break;
                case "BU":
                    szReturn = "04BU";
                    break;
                case "LI":
                    szReturn = "05LI";
                    break;
                case "AN":
                    szReturn = "06ANFAE";
                    break;
                case "FAE":
                    szReturn = "06ANFAE";
                    break;
                case "ACBU":
                    szReturn = "07FACTURES";
                    break;
                case "ACLI":
                    szReturn = "07FACTURES";
                    break;
                case "RABU":
                    szReturn = "07FACTURES";
                    break;
                case "RALI":
                    szReturn = "07FACTURES";
                    break;
                case "RAFO":
                    szReturn = "07FACTURES";
                    break;
                case "RA":
                    szReturn = "07FACTURES";
                    break;
                case "PR":
                    szReturn = "07FACTURES";
                    break;
                case "CO":
                    szReturn = "07FACTURES";
                    break;
                case "RC":
                    szReturn = "07FACTURES";
                    break;
                case "RF":
                    szReturn = "07FACTURES";
                    break;
                case "ACFO":
                    szReturn = "07FACTURES";
                    break;
                case "AC":
                    szReturn = "07FACTURES";
                    break;
                case "FO":
                    szReturn = "07FACTURES";
                    break;
                // Reached when RemplirTableTruEleFactBoucle passes the origin value "DOSSIERS"
                // itself instead of a category code.
                case "DOSSIERS":
                    szReturn = "08DOSSIERS";
                    break;
                // Null, empty or unlisted codes return null, so the truCatProductionFacture column
                // receives null for them.
                default:
                    szReturn = null;
                    break;
            }

            return (szReturn);
        }



        // Remplir structure avant création de la requête WHERE
        public void RemplirStruPourEleFactAfterQryWhere(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // Starts from the WHERE clause already stored in szQryWhere by the
            // ElementsFacturation01 builder. This method must run after that builder has
            // succeeded.
            string szWhere = strEleFactArg.szQryWhere;

            // In view mode, rows with facEtat "H" are excluded unless invoices of that kind are
            // requested. PreparerEditerEltFac sets bAvecFacturesPHFFrm to true, so this exclusion
            // is skipped for every report entry point.
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm &&
                strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesPHFFrm == false && strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesPHFFrm == false)
            {
                // Prepares szWhere to receive another condition before the facEtat test is
                // appended to it.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere += "viewParamSuiviMission01.facEtat <> " + ClassesDAO.Library.szRenvChaineSQL("H", false);
            }
            // Initialize runs before any field is set, because it resets the break structure.
            // Calling it later would wipe the table name, the field list and the break fields.
            strEleFactArg.strTpiRupt.Initialize();
            strEleFactArg.strTpiRupt.szQryWhereAll = szWhere;

            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
            {
                // In view mode the source is the view alone. No select list is set here, and the
                // rest of the query is left to the break helpers.
                strEleFactArg.strTpiRupt.szTableName = "viewParamSuiviMission01";
            }
            else
            {
                string szTableName;

                // In table mode the source is Production joined to missions, dossiers,
                // collaborators, categories and products. Left joins keep production rows even
                // when a joined record is missing; the joined columns are then null.
                szTableName = "Production" + " " + "As Pro01" + " ";
                szTableName += "Left Join viewMissions03 As Mis01 On (Pro01.proNoEnregMis = Mis01.misNoEnreg) ";
                szTableName += "Left Join Dossiers As Dos01 On (Mis01.misNoEnregDos = Dos01.dosNoEnreg) ";
                szTableName += "Left Join DossierSuppl As Dop01 On (Mis01.misNoEnregDos = Dop01.dopNoEnregDos) ";
                szTableName += "Left Join Collaborateurs As Col03 On (Dop01.dopNoEnregColExpertComptableSignataire = Col03.colNoEnreg) ";
                szTableName += "Left Join DossierZonesLibres As Doz01 On (Mis01.misNoEnregDos = Doz01.dozNoEnregDos) ";
                szTableName += "Left Join Collaborateurs As Col01 On (Pro01.proNoEnregCol = Col01.colNoEnreg) ";
                szTableName += "Left Join CategorieFamille As Caf01 On (Pro01.proNoEnregCaf = Caf01.cafNoEnreg) ";
                szTableName += "Left Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg) ";
                strEleFactArg.strTpiRupt.szTableName = szTableName;

                // The same variable is reused for the select list. The alias nomDossier defined
                // here is the one RensDatasDebutEnteteBoucleForTru reads for the dossier label,
                // before it falls back to the dossier code.
                szTableName = "Dos01.dosNomDossier as nomDossier, ";
                szTableName += "Dos01.dosRaisonSociale As raisonSocialeDossier, ";
                szTableName += "Dos01.dosResponsableEntrepriseDossier, ";
                szTableName += "Dos01.dosInterlocuteurClientDossier, ";
                szTableName += "Dos01.dosResponsableDossier, ";
                szTableName += "Col03.colCodeCollabo As codeExpertComptableSignataire, ";
                szTableName += "Mis01.misDateDebut as dateDebMission, ";
                szTableName += "Mis01.misDateFin as dateFinMission, ";
                szTableName += "Pro01.*, ";
                szTableName += "Mis01.*, ";
                szTableName += "Dop01.*, ";
                szTableName += "Doz01.*, ";
                szTableName += "Col01.*, ";
                szTableName += "Caf01.*, ";
                szTableName += "Prd01.*";
                strEleFactArg.strTpiRupt.szLstFieldsForSelect = szTableName;

                // The production loop structure is filled only in table mode. It pages by
                // Pro01.proNoEnreg and keeps the WHERE clause stored in szQryWhere.
                strEleFactArg.strRuptBclePro.szDebQry = "Select " + strEleFactArg.strTpiRupt.szLstFieldsForSelect;
                strEleFactArg.strRuptBclePro.szAliasName = "";
                strEleFactArg.strRuptBclePro.szAliasNameForBornes = "Pro01";
                strEleFactArg.strRuptBclePro.szFieldName = "proNoEnreg";
                strEleFactArg.strRuptBclePro.szTableName = strEleFactArg.strTpiRupt.szTableName;
                strEleFactArg.strRuptBclePro.szQryWhereAll = strEleFactArg.szQryWhere;
            }
            // Registers the break fields in order, outer level first. When grouped by dossier, the
            // dossier comes before mission and millesime, and only entity, group and dossier get
            // the true flags. Otherwise mission and millesime come before the dossier, and all
            // five get them.
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
            {
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "misCodeDossier", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "micCodeMission", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "misCodeMillesime", 2, false, false);
                // The date column name comes from bRemplirStruPourEleFact: proFacDate in view
                // mode, proDate otherwise. It must therefore be set before this method runs.
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldProDate, 5, false, false);
                if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
                {
                    // facNumeroPiece exists only in the view, so it is added only in view mode.
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "facNumeroPiece", 2, false, false);
                }
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "cafCodeCategorie", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "prdCodeProduit", 2, false, false);
            }
            else
            {
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "grpCodeEntite", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "grpCodeGroupe", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "micCodeMission", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "misCodeMillesime", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "misCodeDossier", 2, true, true);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldProDate, 5, false, false);
                if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
                {
                    ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "facNumeroPiece", 2, false, false);
                }
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "cafCodeCategorie", 2, false, false);
                ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strEleFactArg.strTpiRupt, "prdCodeProduit", 2, false, false);
            }
        }

        // Remplir structure pour la création des éléments de facture
        // Ajouter tous les champs nécessaires à la génération de la requête pour la création de la table temporaire : gtru.bDoubleRupt01 = gbRuptDeuxDos
        // Les champs ajoutés depuis la table Dossiers nommé Dos01 sont plus ou moins obsolètes - on utilise plus la table DossierSuppl
        // 01.02.2021 : Remplacer les contenus de la structure par les variables suivante : gGstStructure; strFiltrePrcp01
        private bool bRemplirStruPourEleFact(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            bool bReturn;

            // Sélection de la Production forcément
            strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdProduction = true; // gbSelProdProduction = True
                                                                                  // Elements facturés interdits - c'est en commun avec la variable gMiseAjourFaaEleFact
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bElementsNonFacturesFrm) // gbElementsNonFacturesFrm
            {
                // Asking for non-invoiced elements only sets the group value 1 and turns off
                // invoiced productions. Otherwise the group filter is cleared to null and invoiced
                // productions are included.
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm = 1; // giGrpLignesNonFactureesLigProd01Frm = 1
                strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFacture = false; // gbSelProdFacture = False
            }
            else
            {
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm = null; // giGrpLignesNonFactureesLigProd01Frm = NULL
                strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFacture = true; // gbSelProdFacture = True
            }
            // Lignes de commentaires de FM - c'est en commun avec la variable gMiseAjourFaaEleFact
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bAffLigCommFMFrm) // gbAffLigCommFMFrm
            {
                // bSansLigneCommentaireFM is the inverse of bAffLigCommFMFrm: showing FM comment
                // lines means "not without" them.
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.bSansLigneCommentaireFM = false; // gbSansLigneCommentaireFM = False
            }
            else
            {
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.bSansLigneCommentaireFM = true; // gbSansLigneCommentaireFM = True
            }
            // The column names below are written into the filter before the WHERE builder is
            // called. That builder receives the whole structure.
            strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdDossiers = strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecTousDossiersFrm; // gbSelProdDossiers = gbAvecTousDossiersFrm
            strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldNameGroupeDossier = "dosGroupeDossier"; // gszFieldNameGroupeDossier = "dosGroupeDossier"
            strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldNonFProduction = "proLigneNonFacturable"; // gszFieldNonFProduction = "proLigneNonFacturable"
            strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldMtVProduction = "proPrixVenteTotal"; //  gszFieldMtVProduction = "proPrixVenteTotal"
            strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldRef_ligProduction = "proNoEnregLfa"; // gszFieldRef_ligProduction = "proNoEnregLfa"
            // The date column differs by source: the view exposes proFacDate, and the Production
            // table exposes proDate.
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm) // gbViewParamSuiviMission01Frm
            {
                strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldProDate = "proFacDate"; // gszFieldProDate = "proFacDate"
            }
            else
            {
                strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldProDate = "proDate"; // gszFieldProDate = "proDate"
            }
            strEleFactArg.strFiltrePrcp01.strFieldsNamePrcp01.szFieldCollaboMission = "misCollaborateurMission"; // gszFieldCollaboMission = "misCollaborateurMission"

            // When the WHERE builder fails, the break structure is not prepared and false is
            // returned. LancerRemplirTableTruEleFact then skips the whole fill.
            if (ClassesDAO.ElementsFacturation01.bRemplitQryWherePourTempRptProdUser(ref strEleFactArg))
            {
                bReturn = true;
                RemplirStruPourEleFactAfterQryWhere(ref strEleFactArg);
            }
            else
            {
                bReturn = false;
            }

            return (bReturn);
        }

        // Charger structure GstStruCollAndDroitUtilisateur avant le chargement final du formulaire
        private void LoadCollaboAndDroitUtilisateurWithStruEleFact(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // A fresh local structure receives the collaborator rights for billing. Only one flag
            // is copied back: bAffAndCalcPrixRevientForTP. It decides whether TP rows get
            // cost-price columns and whether SetPrixVenteRevientToNull clears the prices.
            ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadFormArg = new ConstantsTypes.StruGestCollOnLoadForm();

            strGestCollOnLoadFormArg.Initialize();
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(strEleFactArg.strArg, ref strGestCollOnLoadFormArg, ConstantsTypes.EnumDroitsUser.Facturation, false, false);
            strEleFactArg.bAffAndCalcPrixRevientForTP = strGestCollOnLoadFormArg.bAffAndCalcPrixRevientForTP;
        }

        // Lancer le remplissage de la table temporaire avec comme argument : Le paramétrage d'ARGUMENTS.EXE
        public void LancerRemplirTableTruEleFact(ref ConstantsTypes.StruEleFact strEleFactArg, bool bOpenCloseDatabaseArg)
        {
            // The connection is opened here only when the caller asks for it. EditerEltFac opens
            // it itself and passes false.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFactArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }
            // Rights are loaded before the fill because the cost-price flag is read for every TP
            // row.
            LoadCollaboAndDroitUtilisateurWithStruEleFact(ref strEleFactArg);

            // lNoEnregTru is both the row number written to truNoEnreg and the count checked after
            // the fill. It restarts at 0, so numbering starts at 1.
            strEleFactArg.lNoEnregTru = 0;

            // Remplir les propriété de l'argument d'entrée et de sortie
            // vlNoEnregMissionFrm : suivant le filtre création ou traitement de facture = 0 ou le n° de mission choisie
            // gReqBase01.gDroitFacture = enumDroitFacture : si secrétaire 'Seuls les droits de la mission', sinon RAS

            // Supprimer des enregs de la table TempRptProdUser
            ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strEleFactArg.strArg, strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);

            // The user's old rows are deleted before this test, so a failure here leaves the table
            // empty for this application code.
            if (bRemplirStruPourEleFact(ref strEleFactArg))
            {
                // Table destination pour les éléments de facture
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);

                // When the break helper reports that a loop is needed, the source is read in
                // chunks. Each record of rcdTpi sets up the next query, then one fill call runs.
                // Otherwise, if there are records, a single query is built and filled once.
                if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strEleFactArg.strTpiRupt, ref strEleFactArg.strArg))
                {
                    if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strEleFactArg.strTpiRupt, ref strEleFactArg.strArg))
                    {
                        // Boucle principale
                        while (strEleFactArg.strTpiRupt.bFinBcle == false)
                        {
                            // The loop ends only through this EOF test, which sets bFinBcle.
                            // RemplirTableTruEleFactBoucle has to leave rcdTpi where it is, so
                            // that the MoveNext here advances it.
                            if (((Recordset)strEleFactArg.strTpiRupt.rcdTpi).EOF == false)
                            {
                                // Analyser les ruptures et initialiser les enregistrements qui suivent si nécessaire
                                ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strEleFactArg.strTpiRupt);
                                // Début boucle
                                RemplirTableTruEleFactBoucle( ref strEleFactArg);
                                ((Recordset)strEleFactArg.strTpiRupt.rcdTpi).MoveNext();
                            }
                            else
                            {
                                strEleFactArg.strTpiRupt.bFinBcle = true;
                            }
                        }
                    }
                    // The end-of-loop helper is called even when the set-up step returned false.
                    ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strEleFactArg.strTpiRupt);
                }
                else if (strEleFactArg.strTpiRupt.lNbreEnregInTable > 0)
                {
                    ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strEleFactArg.strTpiRupt);
                    RemplirTableTruEleFactBoucle( ref strEleFactArg);
                }

                // The destination recordset is closed before the UPDATE statements and the label
                // pass run on the rows it has added.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                if (strEleFactArg.lNoEnregTru > 0)
                {
                    // S'il y a des enregs non nuls dans la table Temporaire, faire les rubriques spécifiques
                    UpdateTruEcartEleFactEntite( ref strEleFactArg);
                    ClassesDAO.ElementsFacturation01.RensLibelleTempRptProdUser(ref strEleFactArg);
                }
            }

            // Closed only when this method opened the connection, matching the opening step above.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFactArg.strArg.strTbaSql);
            }
        }

        // Rensseigner les datas au début de la boucle d'une structure pour la fonction RemplirTableTruEleFact01
        // Calcul du prix de revient : gbAffAndCalcPrixRevientForTP voir W58Q20Frm_Unload01, si TP donc gcl_AffAndCalcPrixRevientForTP est normalement à False
        // W58Q20Frm_Unload01 - les écarts sont a false = gbTruEcartEleFactRuptDeux =gbTruEcartEleFactRuptTrois = gbTruEcartEleFactGroupe =gbTruEcartEleFactEntite =gbTruEcartEleFactDossier = False - par Insert Into
        // RemplirTruEleFact30 - ce sont en fait les valeurs en PRODUCTION qui seront renseignee dans la structure. En fait, c'est des informtaions pour le transfert vers la table TempRptProdUser
        private void RensDatasDebutEnteteBoucleForTru(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // Amounts and the production record number are reset for each record, so values from
            // the previous record never carry over into rows that do not set them.
            strEleFactArg.strForTru.lfPuVAff = 0;
            strEleFactArg.strForTru.lfMtVAff = 0; // Ligne modifiable dans la table temporaire
            strEleFactArg.strForTru.lfPuAff = 0;
            strEleFactArg.strForTru.lfMtAff = 0; // Ligne modifiable dans la table temporaire
            strEleFactArg.strForTru.vlNoEnregPro = null;

            // The dossier label falls back to the dossier code when the name is empty. The mission
            // label below falls back to the mission code in the same way.
            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "nomDossier")) == "")
            {
                strEleFactArg.strForTru.szLibelleDossier = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier"));
            }
            else
            {
                strEleFactArg.strForTru.szLibelleDossier = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "nomDossier"));
            }

            if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "micLibelleMission")) == "")
            {
                strEleFactArg.strForTru.szLibelleMission = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "micCodeMission"));
            }
            else
            {
                strEleFactArg.strForTru.szLibelleMission = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "micLibelleMission"));
            }

            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
            {
                // In view mode, origDonnee decides the row kind. "PRODUCTION" marks a production
                // row; any other value is treated as an invoice row. Only "FACTURES" also takes
                // its unit sale price from the invoice line's lfaPrixUnitaire.
                strEleFactArg.strForTru.szOrigDonnee = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "origDonnee");
                if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strForTru.szOrigDonnee) == "PRODUCTION")
                {
                    strEleFactArg.strForTru.bProduction = true;
                }
                else
                {
                    // Facture
                    strEleFactArg.strForTru.bProduction = false;
                    if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strForTru.szOrigDonnee) == "FACTURES")
                    {
                        strEleFactArg.strForTru.lfPuVAff = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "lfaPrixUnitaire"));
                    }
                }
                strEleFactArg.strForTru.szLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLfaLibelle"));
                strEleFactArg.strForTru.szFacNumeroPiece = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "facNumeroPiece"));
                // In view mode the piece column shows the invoice number read from facNumeroPiece.
                strEleFactArg.strForTru.szPie = strEleFactArg.strForTru.szFacNumeroPiece;
                strEleFactArg.strForTru.bProRepriseAN = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proFacRepriseAN"));
                strEleFactArg.strForTru.lfProFacNombre = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proFacNombre"));
                strEleFactArg.strForTru.vProFacDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proFacDate");
                strEleFactArg.strForTru.lfLfaMontant = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "lfaMontant"));
            }
            else
            {
                // Table production
                strEleFactArg.strForTru.szOrigDonnee = "PRODUCTION";
                strEleFactArg.strForTru.bProduction = true;
                strEleFactArg.strForTru.szLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLibelle"));
                strEleFactArg.strForTru.szPie = null;
                strEleFactArg.strForTru.bProRepriseAN = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proRepriseAN"));
                strEleFactArg.strForTru.lfProFacNombre = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proNombre"));
                strEleFactArg.strForTru.vProFacDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proDate");
                strEleFactArg.strForTru.szFacNumeroPiece = null;
            }

            // Affecter les valeurs communes aux tables de production ou aux factures
            strEleFactArg.strForTru.bProLigneNonFacturable = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLigneNonFacturable"));
            strEleFactArg.strForTru.bProJustificatifFM = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proJustificatifFM"));
            strEleFactArg.strForTru.bProNonRevalorisable = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proNonRevalorisable"));
            strEleFactArg.strForTru.bProLigneFacturee = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLigneFacturee"));
            strEleFactArg.strForTru.bProForfaitFD = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proForfaitFD"));
            strEleFactArg.strForTru.szCat = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "cafCodeCategorie"));
            strEleFactArg.strForTru.szLibelleProduit = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "prdLibelleProduit"));
            // 30.01.2021 : Ce qui suit est spécifique de ViewParamSuiviMission : gstrForTru.szProLieu et gstrForTru.lfProQuantiteForfaitActivite
            strEleFactArg.strForTru.szProLieu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLieu");
            strEleFactArg.strForTru.lfProQuantiteForfaitActivite = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proQuantiteForfaitActivite"));
            // Cost and sale totals are overwritten for every row kind. Invoice rows keep the unit
            // price read above, because the unit-price recalculation below runs only for
            // production rows.
            strEleFactArg.strForTru.lfMtAff = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proPrixRevientTotal"));
            strEleFactArg.strForTru.lfMtVAff = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proPrixVenteTotal"));

            if (strEleFactArg.strForTru.bProduction)
            {
                // The production record number is kept only for production rows. Invoice rows keep
                // the null set at the start, which then goes to truNoEnregProduction.
                strEleFactArg.strForTru.vlNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proNoEnreg");
                if (strEleFactArg.strForTru.szLibelleProduit == "")
                {
                    strEleFactArg.strForTru.szLibelleProduit = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "prdCodeProduit"));
                }
            }
            // A carried-over row gets " (AN)" and nothing else, even if it is also non-billable.
            // Otherwise a non-billable row gets " (NF)". For example, "Audit" becomes "Audit
            // (AN)".
            if (strEleFactArg.strForTru.bProRepriseAN)
            {
                strEleFactArg.strForTru.szLib = strEleFactArg.strForTru.szLib + " (AN)";
            }
            else
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLigneNonFacturable")) == 1)
                {
                    strEleFactArg.strForTru.szLib = strEleFactArg.strForTru.szLib + " (NF)";
                }
            }
            if (strEleFactArg.strForTru.bProduction)
            {
                // For a flat-rate row, the sale values are derived from cost. With a cost total of
                // 300 and a quantity of 4, the unit sale price becomes 75, the sale total 300 and
                // the unit cost 75. A zero quantity gives unit prices of 0 instead of dividing.
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proForfaitFD")) == 1)
                {
                    strEleFactArg.strForTru.szLib = strEleFactArg.strForTru.szLib + " " + "(PRFO)";
                    if (strEleFactArg.strForTru.lfProFacNombre != 0)
                    {
                        strEleFactArg.strForTru.lfPuVAff = strEleFactArg.strForTru.lfMtAff / strEleFactArg.strForTru.lfProFacNombre;
                    }
                    else
                    {
                        strEleFactArg.strForTru.lfPuVAff = 0;
                    }
                    strEleFactArg.strForTru.lfMtVAff = strEleFactArg.strForTru.lfMtAff;
                    strEleFactArg.strForTru.lfPuAff = strEleFactArg.strForTru.lfPuVAff;
                }
                else
                {
                    // For other rows each unit price is its total divided by the quantity. With a
                    // sale total of 500, a cost total of 320 and a quantity of 4, this gives 125
                    // and 80.
                    if (strEleFactArg.strForTru.lfProFacNombre != 0)
                    {
                        strEleFactArg.strForTru.lfPuVAff = strEleFactArg.strForTru.lfMtVAff / strEleFactArg.strForTru.lfProFacNombre;
                        strEleFactArg.strForTru.lfPuAff = strEleFactArg.strForTru.lfMtAff / strEleFactArg.strForTru.lfProFacNombre;
                    }
                    else
                    {
                        strEleFactArg.strForTru.lfPuVAff = 0;
                        strEleFactArg.strForTru.lfPuAff = 0;
                    }
                }
                // For FM rows, the sale total is the cost total minus proMontantTVA_FM, which
                // overrides the values above. With a cost of 120, a tax of 20 and a quantity of 2,
                // the sale total is 100 and the unit price 50.
                if (strEleFactArg.strForTru.szCat == "FM")
                {
                    strEleFactArg.strForTru.lfMtVAff = strEleFactArg.strForTru.lfMtAff - (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proMontantTVA_FM")));
                    if (strEleFactArg.strForTru.lfProFacNombre != 0)
                    {
                        strEleFactArg.strForTru.lfPuVAff = strEleFactArg.strForTru.lfMtVAff / strEleFactArg.strForTru.lfProFacNombre;
                    }
                    else
                    {
                        strEleFactArg.strForTru.lfPuVAff = 0;
                    }
                }
                // A non-billable production row with an empty piece number shows "Non facturable"
                // in the piece column.
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEleFactArg.JeuCmaOrig, "proLigneNonFacturable")) == 1 &&
                    strEleFactArg.strForTru.szFacNumeroPiece == "")
                {
                    strEleFactArg.strForTru.szPie = "Non facturable";
                }
            }
            // Break detection runs only in view mode and before this record's gap is added. Any
            // totals flushed here therefore belong to the previous group, and the current record
            // starts the new one.
            if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm)
            {
                // Différence ligne par ligne du niveau entité
                if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeEntPcdt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeEntite")))
                {
                    UpdateTruEcartEleFactEntite( ref strEleFactArg);
                }
                else
                {
                    // Différence ligne par ligne du niveau Groupe
                    if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeGrpPcdt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeGroupe")))
                    {
                        UpdateTruEcartEleFactGroupe(ref strEleFactArg);
                    }
                    else
                    {
                        // Différence ligne par ligne du niveau Deux
                        strEleFactArg.strForTru.bRuptDeux = false;
                        // Level two is the dossier when rows are grouped by dossier, and the
                        // mission-millesime string otherwise. For example, dossier D1 followed by
                        // D2 under the same group flushes levels three and two, and sets
                        // bRuptDeux.
                        if (strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                        {
                            // gbRuptDeuxDos
                            if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeDosPcdt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier")))
                            {
                                UpdateTruEcartEleFactRuptDeux(ref strEleFactArg);
                                strEleFactArg.strForTru.bRuptDeux = true;
                            }
                        }
                        else
                        {
                            if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt) != szConcatMisMilWithRcd(ref strEleFactArg))
                            {
                                UpdateTruEcartEleFactRuptDeux(ref strEleFactArg);
                                strEleFactArg.strForTru.bRuptDeux = true;
                            }
                        }

                        // Différence ligne par ligne du niveau Trois
                        if (!strEleFactArg.strForTru.bRuptDeux)
                        {
                            if (!strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm)
                            {
                                // Bien sur la condition qui suit est une rupture si les mission sont groupées par dossier
                                if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeDosPcdt) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier")))
                                {
                                    UpdateTruEcartEleFactRuptTrois(ref strEleFactArg);
                                }
                            }
                            else
                            {
                                if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt) != szConcatMisMilWithRcd(ref strEleFactArg))
                                {
                                    UpdateTruEcartEleFactRuptTrois(ref strEleFactArg);
                                }
                            }
                        }
                    }
                }
                // The gap exists only for invoice rows: the invoice-line amount minus the sale
                // amount. For example, 1000 − 950 = 50. Production rows count as 0.
                if (strEleFactArg.strForTru.bProduction == false)
                {
                    strEleFactArg.strForTru.lfEcart = strEleFactArg.strForTru.lfLfaMontant - strEleFactArg.strForTru.lfMtVAff;
                }
                else
                {
                    strEleFactArg.strForTru.lfEcart = 0;
                }
                // Ligne contenant non pas un ENSEMBLE de valeur mais une seule et unique valeur; Les propriété seront affecté par un itération en début de rupture
                strEleFactArg.strEleFactRupt.vlfTotEcartRuptEntite = strEleFactArg.strEleFactRupt.vlfTotEcartRuptEntite + strEleFactArg.strForTru.lfEcart;
                strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe = strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe + strEleFactArg.strForTru.lfEcart;
                strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux = strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux + strEleFactArg.strForTru.lfEcart;
                strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois = strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois + strEleFactArg.strForTru.lfEcart;
            }
        }


        // Remplir la table destination Temporaire pour l'application éléments de facturation dans la gestion d'un cabinet
        // Calcul du prix de revient : gbAffAndCalcPrixRevientForTP voir W58Q20Frm_Unload01
        private void RemplirTableTruEleFactBoucle(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // Progress is shown about every 555 rows added.
            const int vlFrequencePrint = 555;

            int lCompteFrequencePrint;

            strEleFactArg.strForTru.szLibelleProduit = "";
            lCompteFrequencePrint = -1000;

            // Opens the source records for the current chunk, using the select query that the
            // break helpers have placed in szQrySelect.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEleFactArg.JeuCmaOrig, strEleFactArg.strTpiRupt.szQrySelect, strEleFactArg.strArg);
            // Starting the counter at -100000 makes the first row pass the test (1 > -99445). The
            // message then appears at row 1, next at row 557, and so on.
            lCompteFrequencePrint = -100000;
            // An empty result skips straight to closing the recordset, so nothing is added and no
            // totals change.
            if (((Recordset)strEleFactArg.JeuCmaOrig).RecordCount > 0)
            {
                ((Recordset)strEleFactArg.JeuCmaOrig).MoveFirst();
                bool bExit01 = false;
                // Done only on the first call that finds bDebBcle set. Totals are zeroed and the
                // previous keys are taken from the first record, so that record does not look like
                // a break.
                if (strEleFactArg.strTpiRupt.bDebBcle)
                {
                    // Passage dans ce bloc uniquement une fois lorsqu'on débute la lecture d'un enregistrement par la boucle
                    strEleFactArg.strTpiRupt.bDebBcle = false;
                    strEleFactArg.strEleFactRupt.vlfTotEcartRuptEntite = 0;
                    strEleFactArg.strEleFactRupt.vlfTotEcartRuptGroupe = 0;
                    strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux = 0;
                    strEleFactArg.strEleFactRupt.vlfTotEcartRuptTrois = 0;
                    strEleFactArg.strEleFactRupt.vszCodeEntPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeEntite"));
                    strEleFactArg.strEleFactRupt.vszCodeGrpPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "grpCodeGroupe"));
                    strEleFactArg.strEleFactRupt.vszCodeDosPcdt = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "misCodeDossier"));
                    strEleFactArg.strEleFactRupt.vszCodeMisMilPcdt = szConcatMisMilWithRcd(ref strEleFactArg);
                }
                while (bExit01 == false)
                {
                    if (((Recordset)strEleFactArg.JeuCmaOrig).EOF == false)
                    {
                        // Passage dans ce bloc si nous sommes plus sur EOF
                        RensDatasDebutEnteteBoucleForTru(ref strEleFactArg);
                        // The counter is raised before AddNew, so truNoEnreg runs 1, 2, 3 across
                        // all chunks of one fill.
                        strEleFactArg.lNoEnregTru = strEleFactArg.lNoEnregTru + 1;
                        // Mettre temporaire avant affectations :  gstrForTru.rcdDestTru.AddNew
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);
                        // Each row is tagged with the user id and the application code. The WHERE
                        // builder used by the UPDATEs and the export relies on these columns.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoPoste", strEleFactArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeApplication", strEleFactArg.szCodeAppliEleFact); // GstIdentCoala01.glwCodeAppli.ToString() : ="ELTFACMISS"
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnreg", strEleFactArg.lNoEnregTru);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeMillesime", strEleFactArg.JeuCmaOrig, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeMission", strEleFactArg.JeuCmaOrig, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeGroupe", strEleFactArg.JeuCmaOrig, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregGrp", strEleFactArg.JeuCmaOrig, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregMic", strEleFactArg.JeuCmaOrig, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregMis", strEleFactArg.JeuCmaOrig, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleGroupe", strEleFactArg.JeuCmaOrig, "grpLibelle");
                        // 1er jour du mois mis pour le contrôle de gestion et la comptabilité en datefinmois + 1
                        // gstrForTru.vProFacDate est une date

                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strEleFactArg.strForTru.vProFacDate) == false)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMoisProduction", ClassesDAO.CopyLibrary.vRechDateFinMois(strEleFactArg.strForTru.vProFacDate));
                        }
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeProduit", strEleFactArg.JeuCmaOrig, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truDateProduction", strEleFactArg.strForTru.vProFacDate);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCatProduction", strEleFactArg.JeuCmaOrig, "cafCodeCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truOrigDonnee", strEleFactArg.strForTru.szOrigDonnee);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibProduction", strEleFactArg.strForTru.szLib);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNbrProduction", strEleFactArg.strForTru.lfProFacNombre);
                        // The sale total is rounded to the money decimals and the unit sale price
                        // to the unit-price decimals. The cost columns written below are not
                        // rounded here.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMtVProduction", ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.strForTru.lfMtVAff), strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaie));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truPuVProduction", ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strEleFactArg.strForTru.lfPuVAff), strEleFactArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeEntite", strEleFactArg.JeuCmaOrig, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeDossier", strEleFactArg.JeuCmaOrig, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregDos", strEleFactArg.JeuCmaOrig, "misNoEnregDos");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCodeCollabo", strEleFactArg.JeuCmaOrig, "colCodeCollabo");
                        // truMilMis is the mission label, a space and the mission code, as in
                        // "Audit M1". When the label is empty it falls back to the code, which
                        // gives "M1 M1".
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMilMis", strEleFactArg.strForTru.szLibelleMission + " " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "micCodeMission")));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMisMil", szConcatMisMilWithRcd(ref strEleFactArg));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truPieProduction", strEleFactArg.strForTru.szPie);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleDossier", strEleFactArg.strForTru.szLibelleDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truLibelleProduit", strEleFactArg.strForTru.szLibelleProduit);
                        // gstrForTru.lfLfaMontant d'un rcdMemo Pour ViewParamSuiviMission, vide pour la table PRODUCTION
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMtLigneFacture", strEleFactArg.strForTru.lfLfaMontant);
                        // ViewParamSuiviMission
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProLieu", strEleFactArg.strForTru.szProLieu);
                        // vide pour la table PRODUCTION
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProQuantiteForfaitActivite", strEleFactArg.strForTru.lfProQuantiteForfaitActivite);
                        // On sauvegarde le n° d'enreg de la table ProductionsView0 ou ProductionsView3
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNoEnregProduction", strEleFactArg.strForTru.vlNoEnregPro);
                        // Convertir les booléens extrait du dataset origine en entier
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProLigneNonFacturable", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProLigneNonFacturable));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProNonRevalorisable", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProNonRevalorisable));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProRepriseAN", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProRepriseAN));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProJustificatifFM", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProJustificatifFM));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProNonRevalorisable", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProNonRevalorisable));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProLigneFacturee", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProLigneFacturee));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truProForfaitFD", ClassesDAO.Library.iRenvIntegerWithBoolean(strEleFactArg.strForTru.bProForfaitFD));
                        // Calcul du prix de revient
                        strEleFactArg.strForTru.bRensPxRevient = true;

                        // Cost prices are written for every row except production TP rows, where
                        // bAffAndCalcPrixRevientForTP decides. TP production rows also get their
                        // quantity in truNbrHeuresProduction.
                        if (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strForTru.szOrigDonnee) == "PRODUCTION" &&
                            strEleFactArg.strForTru.szCat == "TP")
                        {
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truNbrHeuresProduction", strEleFactArg.strForTru.lfProFacNombre);
                            // Calcul du prix de revient
                            if (strEleFactArg.bAffAndCalcPrixRevientForTP)
                            {
                                strEleFactArg.strForTru.bRensPxRevient = true;
                            }
                            else
                            {
                                strEleFactArg.strForTru.bRensPxRevient = false;
                            }
                        }

                        if (strEleFactArg.strForTru.bRensPxRevient)
                        {
                            // Calcul du prix de revient
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truPuProduction", strEleFactArg.strForTru.lfPuAff);
                            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truMtProduction", strEleFactArg.strForTru.lfMtAff);
                        }
                        // The line gap is the running level-two total, including this row. Gaps of
                        // 50 and then -20 in the same group store 50 and then 30.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truEcartEleFactLigne", strEleFactArg.strEleFactRupt.vlfTotEcartRuptDeux);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truAfficher", 0);
                        // Voir la fonction GetOrigineValueCategory dans RequeteSql01.bas
                        switch (ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strForTru.szOrigDonnee))
                        {
                            case "PRODUCTION":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCatProductionFacture", vszRensFieldTruCatProductionFacture(strEleFactArg.strForTru.szCat));
                                break;
                            case "FACTURES":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCatProductionFacture", vszRensFieldTruCatProductionFacture(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEleFactArg.JeuCmaOrig, "lfaCodeCategorie")));
                                break;
                            case "DOSSIERS":
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEleFactArg.strRcdDestTru.rcdDest, "truCatProductionFacture", vszRensFieldTruCatProductionFacture(ClassesDAO.CopyLibrary.szNullVide(strEleFactArg.strForTru.szOrigDonnee)));
                                break;
                        }
                        // Saves the new row before progress is reported and the source moves on.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEleFactArg.strRcdDestTru, strEleFactArg.strArg);

                        // When lNoEnregTru goes past the last printed count plus 555, the count is
                        // shown and remembered.
                        if (strEleFactArg.lNoEnregTru > (lCompteFrequencePrint + vlFrequencePrint))
                        {
                            lCompteFrequencePrint = strEleFactArg.lNoEnregTru;
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + Convert.ToString(strEleFactArg.lNoEnregTru));
                        }

                        ((Recordset)strEleFactArg.JeuCmaOrig).MoveNext();
                    }
                    else
                    {
                        // Leaving on EOF closes this chunk. The recordset is closed just after, so
                        // later calls see it as not open.
                        bExit01 = true;
                    }
                }
            }
            ((Recordset)strEleFactArg.JeuCmaOrig).Close();
        }


        // Méthode : LancerElementFacturationPreparerWithStruArg
        // Description : Lancer la préparation des éléments de facturation avec la structure d'arguments
        public void LancerElementFacturationPreparerWithStruArg(ConstantsTypes.StruArg strArgArg)
        {
            // Initialize runs first and the setters follow, so the application code, the argument
            // structure and the decimals survive the reset.
            ConstantsTypes.StruEleFact strEleFactArg = new ConstantsTypes.StruEleFact(this.ArgumentsDAO, this.ClassesDAO);

            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Initialise strEleFactArg
            strEleFactArg.Initialize();

            // Compléter les paramètres pour la création des éléments de facturation
            strEleFactArg.SetCodeAppliEleFactAndStruArg(ref strArgArg);
            strEleFactArg.SetCodePaysAndDecimalesForMonnaie();

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala(); // Ancienne function PreparerAffMsgLigneStatus(dwStatusBar01);

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire"); // Ancienne ligne StatusBarMessage2(dwStatusBar01, "Suppression contenu table temporaire", "");

            // The filter is taken from the shared argument context after initialization, so the
            // reset cannot clear it. The fill then opens and closes its own connection, and no
            // report is shown.
            strEleFactArg.strFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            LancerRemplirTableTruEleFact(ref strEleFactArg, true); // Methode qui lance l'ensemble avec les nouvelles procedures à partir de RemplirTruEleFact30
        }


        // Méthode : LancerElementFacturationPreparerWithStruTbaTbq
        // Description : Lancer opération de remplissage pour la facturation dans une mission pour la gestion d'un cabinet d'expert comptable'
        // Pas de critère Affaire sur Gestion : gstrForTru.szAffaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(gRcdTemp, "mdcAffaire")
        public void LancerElementFacturationPreparerWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Same sequence as the argument-based entry, but the filter comes straight from the
            // caller's StruTbaTbq.
            ConstantsTypes.StruEleFact strEleFactArg = new ConstantsTypes.StruEleFact(ArgumentsDAO, ClassesDAO);

            // Initialise strEleFactArg
            strEleFactArg.Initialize();

            // Compléter les paramètres pour la création des éléments de facturation
            strEleFactArg.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);
            strEleFactArg.SetCodePaysAndDecimalesForMonnaie();

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala(); // Ancienne function PreparerAffMsgLigneStatus(dwStatusBar01);

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire"); // Ancienne ligne StatusBarMessage2(dwStatusBar01, "Suppression contenu table temporaire", "");

            // The caller's filter replaces the one set by Initialize.
            strEleFactArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            LancerRemplirTableTruEleFact(ref strEleFactArg, true); // Methode qui lance l'ensemble avec les nouvelles procedures à partir de RemplirTruEleFact30
        }



        // Exporter la table TempRptProdUser dans Excel depuis la gestion d'un cabinet
        private void ExportExcelElementFacturationWithStruEleFact(ref ConstantsTypes.StruEleFact strEleFactArg, string szFileNameFaultForXlArg)
        {
            // A local filter is reset and given only export settings: the temp table, the WHERE
            // clause for this user and code, and the target file. The field list and GROUP BY stay
            // empty.
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Lcl = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp11 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Initialiser structure avec CalneLia.BillingCore.Database.AppliFiltrePrcp01
            strFiltrePrcp01Lcl.Initialize();
            AppliFiltrePrcp11.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Lcl);

            strFiltrePrcp01Lcl.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            // Uses the literal code "ELTFACMISS", which is the value PreparerEditerEltFac assigns
            // to szCodeAppliEleFact.
            strFiltrePrcp01Lcl.strFiltreExportXls.vszExportXlsClauseWhereSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", "ELTFACMISS", ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            strFiltrePrcp01Lcl.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFiltrePrcp01Lcl.strFiltreExportXls.vszExportXlsTableNameSql = "TempRptProdUser";
            strFiltrePrcp01Lcl.strFiltreExportXls.vszExportXlsPathFileNameXls = szFileNameFaultForXlArg;

            BillingDAO.Others.AttacherTable01 AttacherTable01 = new Others.AttacherTable01(ArgumentsDAO, ClassesDAO);

            // Lancer exportation
            AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strFiltrePrcp01Lcl, true);
        }



        private void SetPrixVenteRevientToNull(ref ConstantsTypes.StruEleFact strEleFactArg)
        {
            // Runs only when the user may not see TP cost prices. It then clears the sale and cost
            // totals and unit prices on all of the user's rows, whatever their category.
            if (strEleFactArg.bAffAndCalcPrixRevientForTP == false)
            {
                string szUpdate;

                szUpdate = "Update TempRptProdUser Set ";
                szUpdate += "truMtProduction = NULL, ";
                szUpdate += "truMtVProduction = NULL, ";
                szUpdate += "truPuProduction = NULL, ";
                szUpdate += "truPuVProduction = NULL ";
                szUpdate += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strEleFactArg.strArg, "", strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdate, strEleFactArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }



        // Filtre édition dans gestion d'un cabinet avec struArgArg: strEleFactArg.strArg donc inutile
        private void EditerEltFac(ref ConstantsTypes.StruEleFact strEleFactArg, string szCodeChoixSortieArg, string szPathDefaultForPdfArg, string szFileNameFaultForPdfArg, string szFileNameFaultForXlArg,
            string szTypeEtatRdlcArg, string szMessIfNoDatasArg, bool bSetNullPxVteRevArg, bool bFraisEtDeboursArg)
        {
            // Opens the connection itself and passes false to the fill, so the same connection
            // stays open for the price clearing, export or report query. It is closed at the end
            // on every path.
            BillingDAO.Libraries.ClsReportViewer01 ClsReportViewer01 = new BillingDAO.Libraries.ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);

            bool bEtatReportViewerRdlcFromGridGenerFactures = false;

            // ouvrirDatabaseAccount
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEleFactArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Remplir les infos dans la table temporaire TempRptProdUser
            LancerRemplirTableTruEleFact(ref strEleFactArg, false);

            // Vu Depuis le 26.09.2008 on autorise les mises à jours si l'édition est demandé au format XL
            ArgumentsDAO.CacherFenFrmMain01();

            // Tester si la requête SUR LA TABLE TEMPO n'a pas donné de valeurs
            if (strEleFactArg.lNoEnregTru == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, szMessIfNoDatasArg, "Sage Gestion Cabinet Experts");
            }
            else
            {
                // Obligé dans tous les cas car pas possible de maj des lignes de libellé (cas FD) depuis le RPT
                if (bFraisEtDeboursArg == false)
                {
                    if (bSetNullPxVteRevArg)
                    {
                        SetPrixVenteRevientToNull(ref strEleFactArg);
                    }
                }

                // "E", "I" and "P" open the report viewer; "P" also sets the PDF save dialog and
                // the default path and name. "XL" exports instead, and an unknown code produces no
                // output.
                switch (szCodeChoixSortieArg)
                {
                    // XL
                    case "E":
                        bEtatReportViewerRdlcFromGridGenerFactures = true;
                        break;
                    // Ecran
                    case "I":
                        bEtatReportViewerRdlcFromGridGenerFactures = true;
                        break;
                    // PDF
                    case "P":
                        bEtatReportViewerRdlcFromGridGenerFactures = true;
                        ClsReportViewer01.gbOpenSaveFileDialogForFilePdf = true;
                        ClsReportViewer01.gszFileNameDefaultForPdf = szFileNameFaultForPdfArg; // szFileNameFaultForPdfArg se renseigne via EtatsPdf01.szRenvPathDossierForPdfGestCab(ref strArgLcl, ref strGrdProLfaLocale.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                        ClsReportViewer01.gszPathDefaultForPdf = szPathDefaultForPdfArg;
                        break;
                    // Excel
                    case "XL":
                        bEtatReportViewerRdlcFromGridGenerFactures = false;
                        ExportExcelElementFacturationWithStruEleFact(ref strEleFactArg, szFileNameFaultForXlArg); // szFileNameFaultForXlArg se renseigne via EtatsPdf01.szRenvPathDossierForPdfGestCab(ref strArgLcl, ref strGrdProLfaLocale.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                        break;
                }
                if (bEtatReportViewerRdlcFromGridGenerFactures)
                {
                    ArgumentsDAO.CacherFenFrmMain01();
                    ClsReportViewer01.gbFraisEtDeboursFrm = bFraisEtDeboursArg; // Généri 01 - bFraisEtDeboursFrm
                    ClsReportViewer01.gszChoixSortieFrm = szCodeChoixSortieArg;
                    ClsReportViewer01.gszTypeEtat = szTypeEtatRdlcArg; // "Etat"
                    // The report reads its rows through the query built for the same user and
                    // application code that the fill used.
                    ClsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRptProdUser(strEleFactArg.strArg, strEleFactArg.szCodeAppliEleFact, ConstantsTypes.EnumValueFieldTruAfficher.WithoutValue, ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    ClsReportViewer01.OpenReportViewer();
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEleFactArg.strArg.strTbaSql);
        }



        // Méthode : PreparerEditerEltFac
        // Description : Lancer démarrage pour l'édition des éléments de facture depuis la gestion d'un cabinet
        // Attention, ce remplissage de données est sur le travail des FM ou KM ou TP ou FD options incluses par les variables de boleen du formulaire princippal nommée gbSelProd01TP etc ...
        private void PreparerEditerEltFac(ref ConstantsTypes.StruEleFact strEleFactArg, ref ConstantsTypes.StruArg strArgArg, bool bValueForCategoriesFactureArg, bool bValueForCategoriesProductionArg)
        {
            // The caller's structure is replaced by a new one through ref, so anything set in it
            // before the call is lost.
            strEleFactArg = new ConstantsTypes.StruEleFact(ArgumentsDAO, ClassesDAO);
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Initialiser la structure pour le remplissage pour la table éléments de facturation
            strEleFactArg.Initialize();
            strEleFactArg.SetCodeAppliEleFactAndStruArg(ref strArgArg);
            strEleFactArg.SetCodePaysAndDecimalesForMonnaie();
            // The application code is set after SetCodeAppliEleFactAndStruArg, so "ELTFACMISS"
            // takes precedence over whatever that setter assigned.
            strEleFactArg.szCodeAppliEleFact = "ELTFACMISS"; // gGstIdentCoala01.glwCodeAppli.ToString()
            strEleFactArg.strArg.strArgTrait.bNoAffichageFormFrm = true;
            strEleFactArg.bNoEnregMisOnFiltre = true; // Appel depuis la gestion d'un cabinet on traite pas les affaires
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala(); // Ancienne function PreparerAffMsgLigneStatus(dwStatusBar01);

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire"); // Ancienne ligne StatusBarMessage2(dwStatusBar01, "Suppression contenu table temporaire", "");


            // Initialiser la structure de CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01
            strEleFactArg.strFiltrePrcp01.Initialize();
            // The filter is reset before the category flags and the fixed options are applied. The
            // options are view mode, grouping by dossier, and invoices of every kind, including
            // down-payment and facEtat "H" invoices.
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strEleFactArg.strFiltrePrcp01);

            // Catégories de productions / lignes de factures
            AppliFiltrePrcp01.SetFlagsCategoriesFactureTrueFalse(ref strEleFactArg.strFiltrePrcp01.strSelProdCat, bValueForCategoriesFactureArg);
            AppliFiltrePrcp01.SetFlagsCategoriesProductionTrueFalse(ref strEleFactArg.strFiltrePrcp01.strSelProdCat, bValueForCategoriesProductionArg);
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm = true; //    : gbViewParamSuiviMission01Frm = True
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bRuptDeuxDosFrm = true; //    : gbRuptDeuxDos = True
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false; //    : gbEtatEltFacturationTPFMKM01Frm = False
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bSautDePageEntreDossierFrm = false; //    : gbSautDePageEntreDossierFrm = False
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bElementsNonFacturesFrm = false; //    : gbElementsNonFacturesFrm = False
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bAffLigCommFMFrm = true; // Mode 2021 : Lignes commentaires Onglet FM : gbAffLigCommFMFrm = chkAffLignCommentFM01.Checked
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesPHFFrm = true;
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecFacturesAcompteFrm = true;
            strEleFactArg.strFiltrePrcp01.strRemplirTba.bRechInFacturesFrm = true;
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bAvecTousDossiersFrm = false; //    : gbAvecTousDossiersFrm = False
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bAffPxBudgeteDossierFrm = true; //    : gbAffPxBudgeteDossierFrm = OptPxBudgete(0)
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bImprUniquementFDCptAuxiliaireFrm = false; //    : gbImprUniquementFDCptAuxiliaireFrm = chkImprUniquementFDCptAuxiliaire01Frm
            strEleFactArg.strFiltrePrcp01.strSelEleFact.vlProNoEnregProTP01Frm = null; //    : gProNoEnregProTP01Frm = Null? Valeurs temporaires lors du remplissage
        }



        // Méthode : LancerEditerEltFacWithStruGridGenerForm
        // Description : Lancer l'édition des éléments de facturation depuis la gestion des factures via la grille de Généricash
        // Copie de RemplirEtEditEleFacMissideFactures(bRemplirEt As Boolean) As Boolean via Form_Unload(Cancel As Integer)
        // Attention, ce remplissage de données est sur le travail des FM ou KM ou TP ou FD options incluses par les variables de boleen du formulaire princippal nommée gbSelProd01TP etc ...

        // Filtre édition dans gestion des factures

        public void LancerEditerEltFacWithStruGridGenerForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, string szCodeChoixSortieArg)
        {
            ConstantsTypes.StruEleFact strEleFactArg = new ConstantsTypes.StruEleFact(ArgumentsDAO, ClassesDAO);

            // Both category families are switched on. Factures05 then narrows the filter from the
            // grid row, and the PDF path is derived from that row's dossier code.
            PreparerEditerEltFac(ref strEleFactArg, ref strGridGenerFormArg.strArg, true, true);

            // Compléter les filtres pour la création des éléments de facturation
            ClassesDAO.Factures05.RensFiltrePrcp01WithStruStruGrdProLfa(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strGrdProLfa, ref strEleFactArg.strFiltrePrcp01);

            string szPathDefaultForPdfLclString = ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfGestCab(ref strEleFactArg.strArg, ref strGridGenerFormArg.strGrdProLfa.strTablesMission.strDosDossier.vszDosCodeDossier, true);

            // Ouvrir Etat ClsReportViewer01 depuis la commande : RemplirEtEditEleFacMissideFactures
            EditerEltFac(ref strEleFactArg, szCodeChoixSortieArg, szPathDefaultForPdfLclString, "ElementsFacturation", "ElementsFacturation", "RptTempRptProdUser_01", "Aucun élément de facturation à imprimer.", false, false);
        }


        // Méthode : LancerEditerEltFacWithStruMissionBudget
        // Description : Lancer l'édition des éléments de facturation depuis les Grids des missions's d'un dossier dans la gestion d'un cabinet
        public void LancerEditerEltFacWithStruMissionBudget(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szCodeChoixSortieArg)
        {
            ConstantsTypes.StruEleFact strEleFactArg = new ConstantsTypes.StruEleFact(ArgumentsDAO, ClassesDAO);

            // Same preparation as the grid entry, with the filter then restricted to the chosen
            // mission's record number.
            PreparerEditerEltFac(ref strEleFactArg, ref strMissionBudgetArg.strArg, true, true);

            // Compléter les filtres pour la création des éléments de facturation
            strEleFactArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg; // Filtre EnregMissionFrm gstrGestionMissDossPriberel.strTablesMission.strMis.vlMisNoEnreg

            string szPathDefaultForPdfLclString = ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfGestCab(ref strEleFactArg.strArg, ref strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);

            // Ouvrir Etat ClsReportViewer01 depuis la commande : frmGestMissionDosDossier.RemplirEtEditEleFacMisside
            EditerEltFac(ref strEleFactArg, szCodeChoixSortieArg, szPathDefaultForPdfLclString, "ElementsFacturation", "ElementsFacturation", "RptTempRptProdUser_01", "La mission n'a pas d'élément de facturation.", false, false);
        }


        // Méthode : LancerEditerEltFacWithStruPlannCollPriberel
        // Description : Lancer l'édition des éléments de facturation depuis le Form plannning de collaborateur ou le menu Fiche de travail
        public void LancerEditerEltFacWithStruPlannCollPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg, string szCodeChoixSortieArg, bool bAppelFromMenuArg)
        {
            ConstantsTypes.StruEleFact strEleFactArg = new ConstantsTypes.StruEleFact(ArgumentsDAO, ClassesDAO);

            string szPathDefaultForPdfLclString, szReportRdlcNameLocale, szFileNameForPdfAndRdlcLocale, szMessElementsIfNoDatas;
            bool bFraisEtDeboursArg = false;

            szMessElementsIfNoDatas = "";
            szFileNameForPdfAndRdlcLocale = "";
            szReportRdlcNameLocale = "";
            // PDF files default to the desktop folder for this entry.
            szPathDefaultForPdfLclString = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            // Both category families start off, and the grid type below switches on only what it
            // needs.
            PreparerEditerEltFac(ref strEleFactArg, ref strPlannCollPriberelArg.strArg, false, false);

            // The time grid selects FM, KM, TP and FOAC categories. Both FD grids select FD only,
            // and the tab variant also restricts to one production record. "Aucun" leaves every
            // category off and the message empty.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
            {
                case ConstantsTypes.EnumGridSaisieTemps.Temps: // Temps
                    bFraisEtDeboursArg = false;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFM = true;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdKM = true;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdTP = true;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFOAC = true;
                    szFileNameForPdfAndRdlcLocale = "SaisieDesTempsTP";
                    szMessElementsIfNoDatas = "Le collaborateur n'a pas de ligne de temps";
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet: // FD Complet
                    bFraisEtDeboursArg = true;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFD = true;
                    szFileNameForPdfAndRdlcLocale = "SaisieDesTempsFD";
                    szMessElementsIfNoDatas = "Le collaborateur n'a pas de ligne de frais et débours";
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet: // FD Onglet
                    bFraisEtDeboursArg = true;
                    strEleFactArg.strFiltrePrcp01.strSelProdCat.bSelProdFD = true;
                    szFileNameForPdfAndRdlcLocale = "SaisieDesTempsFD";
                    strEleFactArg.strFiltrePrcp01.strSelEleFact.vlProNoEnregProTP01Frm = strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro;
                    szMessElementsIfNoDatas = "Le collaborateur n'a pas de ligne de frais et débours";
                    break;
                case ConstantsTypes.EnumGridSaisieTemps.Aucun: // Aucun
                    break;
            }
            // Overrides the view mode set by PreparerEditerEltFac, so rows come from the
            // Production table joins, and the gap totals stay at zero.
            strEleFactArg.strFiltrePrcp01.strSelEleFact.bViewParamSuiviMission01Frm = false;
            strEleFactArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.szCodeCollaboBua;
            strEleFactArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = 2; // Choisir le seul collaborateur value = 2
            // The date range comes from the planning when called from the menu, and from the
            // time-entry screen otherwise.
            if (bAppelFromMenuArg)
            {
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.vDateDebutBua;
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.vDateFinBua;
            }
            else
            {
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strGestionSaisieTempsArg.vDateDebut;
                strEleFactArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strGestionSaisieTempsArg.vDateFin;
            }

            // The report depends on the print type: a dossier break or a day break. Any other
            // value leaves the report name empty.
            switch (strPlannCollPriberelArg.strSaisieTemps.enumImprSaisieTemps)
            {
                case BillingDAO.ConstantsTypes.EnumImprSaisieTemps.RuptureDossier:
                    szReportRdlcNameLocale = "RptTempRptProdUser_02";
                    break;
                case BillingDAO.ConstantsTypes.EnumImprSaisieTemps.RuptureJour:
                    szReportRdlcNameLocale = "RptTempRptProdUser_03";
                    break;
            }
            // Ouvrir Etat ClsReportViewer01 depuis la commande
            EditerEltFac(ref strEleFactArg, szCodeChoixSortieArg, szPathDefaultForPdfLclString, szFileNameForPdfAndRdlcLocale, szFileNameForPdfAndRdlcLocale, szReportRdlcNameLocale, szMessElementsIfNoDatas, true, bFraisEtDeboursArg);
        }

    }
}
