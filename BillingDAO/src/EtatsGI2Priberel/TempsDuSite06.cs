/*
 * Builds the "list of dossiers" report as a PostScript file assembled from template fragments. The
 * public entry point prepares a shared StruTempsDuSite, sets the output path in the temporary
 * folder, loads the filter, opens the database and a recordset of dossiers, then walks it. The
 * body writes the header fragments once, then two lines per dossier, then a totals fragment
 * carrying the dossier count. Each line combines the current row with a per-dossier lookup of
 * salary count, exercise closing date and company name. Every fragment is written by filling
 * strImprPS and passing it to EcrireFichierPSTransforme, so the order of calls is the order of
 * output.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.EtatsGI2Priberel
{
    // ----------------------------------------
    //  Impression temps du site - Liste de dossiers
    // ----------------------------------------
    //     Référence :     Temps du site - Liste de dossiers
    // ----------------------------------------
    // ===========================================================================
    //           
    //            06 - Temps du site -   Etat liste de dossiers 
    //         
    // ===========================================================================
    public class TempsDuSite06
    {
        // Déclarations
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared set of helpers that every step here goes through: database access, record
        /// lookups, settings, the PostScript template writer and formatting functions.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public TempsDuSite06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        // Impession du titre, des critères, des entêtes de colonne
        private void ImprimerDebutDocumentListeDossier01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Only the code is set before the lookup, which fills the name and company-name fields
            // used just below. The boolean result is not checked, so the label is built from
            // whatever those fields hold afterwards.
            TableDossiers tblEnrDossier = new TableDossiers();
            string szCommentaire;
            string szLibEtat = "Liste des dossiers";
            int lNumImprPS;
            // Comment text for the header, derived from the billing group in the main filter; it
            // becomes the commentaire variable below.
            szCommentaire = ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(ref strTempsDuSiteArg.strFiltrePrcp01);
            string vszSelCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            tblEnrDossier.vszDosCodeDossier = vszSelCodeDossier;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tblEnrDossier);
            // Label for the selected dossier made from its name, company name and code, with
            // szNullVide applied to the two database fields before joining.
            string szLibDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblEnrDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tblEnrDossier.vszDosRaisonSociale), vszSelCodeDossier);
            // ---------------------------- Entete variable
            // Enêtes
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // First fragment is the generic header template, taken straight from the global print
            // folder rather than a gestion subfolder.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // ---------------------------- Entete variable
            // Enêtes
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // Variables
            lNumImprPS = 0;
            // Each pair of lines fills one substitution slot. The first advances lNumImprPS
            // through the helper and sets the variable name. The second writes the value at the
            // counter's new position. The pairing holds only while the helper returns the same
            // value it leaves in the counter; slots follow on from the reset value 0.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = szCommentaire;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = szLibEtat;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = szLibDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "auteur";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = szLibDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = szLibDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dateDuJour";
            // The three date variables dateDuJour, editeLe and dateEdition all receive today's
            // date in the same format.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dateDebut";
            // Period bounds come from the filter header, so the filter must be loaded before this
            // method runs, as LancerImpressionListeDossier does.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "deviseVALBEDOR";
            // Example: with a currency label of euro this gives " (en euros)", with one leading
            // space and the label followed by an s.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)].szNameVariable = "nomApplication";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[lNumImprPS].szContenuVariable = " (Gestion cabinet)";
            // The listing template lives in the gestion2 subfolder of the global print folder;
            // texte2.ps just after is read from the same place.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion" + "2"; // Voir la base (création dossiers TS)
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // ---------------------------- Entete intitule portrait et libéllés
            // Enêtes
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // Enête
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion" + "2"; // Voir la base (création dossiers TS)
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "texte2.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // ----------------------------- Titre de l'état
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // From here on, templates come from the gestion subfolder, without the 2.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos"; // Entete
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // ----------------------------- Critere de l'état
            ClassesDAO.TempsDuSite11.RenvSelectionForEnteteEtatListeDossier02And01(ref strTempsDuSiteArg);
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // Variables
            lNumImprPS = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = strTempsDuSiteArg.strRuptTempsDuSite.szSelectionEntete;
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.deb";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        // Impession de la fin de l'état
        private void ImpressionFinListeListeDossier01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            int lNumImprPS = 0;
            // -------------------------------------------
            // Totaux de' l'intitulé sur page nouvelle
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = "";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.tot";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // -------------------------------------------
            // Décompte des pages, fin proprement dite
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The closing fragment is read from the global print folder, like entete.ps, not from
            // gestion.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        // Recherche des datas pour une impression pour le dossier en cours
        public void RechDatasForRptDossierWithStruTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Fills three per-dossier values on the shared structure from the row where
            // rcdTempsADO currently stands: the salary count, the closing date of the exercise
            // containing vDateForRechDataDossier, and the company name. It must run once per row,
            // before that row's lines are printed.
            TableExercices tblExercices = new TableExercices();
            TableDossiers tblDossier = new TableDossiers();
            Recordset rcdADO = new RecordsetClass();
            // Reset first so that a dossier with no matching import row prints 0 instead of the
            // previous dossier's count.
            strTempsDuSiteArg.lNbreSalaries = 0;
            // Query fetches one idcNombreUnites from the imported data of the current dossier, for
            // the import whose end date equals vDateForRechDataDossier, restricted to product
            // Salaries in category EXTERNE. The dossier is matched by its code through a subquery
            // on Dossiers. Every literal goes through szRenvChaineSQL or szRenvDateSQL.
            string szSelectSQL = "Select TOP 1 idcNombreUnites ";
            szSelectSQL = szSelectSQL + " From ImportDataAppliCoala As Idc01 ";
            szSelectSQL = szSelectSQL + " Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Idc01.idcNoEnregPrd)";
            szSelectSQL = szSelectSQL + " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf)";
            szSelectSQL = szSelectSQL + Strings.Space(1) + "Where" + Strings.Space(1) + "Idc01.idcNoEnregDos In (Select dosNoEnreg From Dossiers Where ";
            szSelectSQL = szSelectSQL + " dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier"), false);
            szSelectSQL = szSelectSQL + ") And Idc01.idcDateFinDonnee = " + ClassesDAO.Library.szRenvDateSQL(strTempsDuSiteArg.vDateForRechDataDossier, true, false);
            szSelectSQL = szSelectSQL + " And Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("EXTERNE", false);
            szSelectSQL = szSelectSQL + " And Prd01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL("Salaries", false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADO, szSelectSQL, strTempsDuSiteArg.strArg);
            // RecordCount above zero means a row matched; TOP 1 keeps at most one.
            if (rcdADO.RecordCount > 0)
            {
                rcdADO.MoveFirst();
                // The unit count is read as a double, passed through lfNullZero, then turned into
                // an integer by lNombreDoubleToInt.
                strTempsDuSiteArg.lNbreSalaries = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADO, "idcNombreUnites")));
            }

            // This recordset is local and closed before the exercise lookup.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdADO);
            // Cleared so that a dossier with no exercise covering the date does not reuse the
            // previous dossier's closing date.
            strTempsDuSiteArg.vDateClotureDosExe = null;
            tblDossier.vszDosCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier");
            // Looks up this dossier's exercise that contains vDateForRechDataDossier; only its end
            // date is kept.
            if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strTempsDuSiteArg.strArg, ref tblExercices, tblDossier, strTempsDuSiteArg.vDateForRechDataDossier))
            {
                strTempsDuSiteArg.vDateClotureDosExe = tblExercices.vExeDateFin;
            }

            // Company name built from the current row. strCiviliteDossier carries
            // bDossierCivilitePersPhysAvantNomComplet, read once from the parameters in
            // LancerImpressionListeDossier, which shapes how the name is put together.
            strTempsDuSiteArg.szRaisonSocialeDossier = ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithRecordSetADODB(ref strTempsDuSiteArg.rcdTempsADO, ref strTempsDuSiteArg.strCiviliteDossier);
        }

        // Sortie de la ligne pour un dossier
        private void ImpressionOneLigneListeListeDossier01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            int lNumImprPS;
            string szArchive = "";
            // dosArchive is stored as an integer. When it maps to true, the last column of the
            // second line shows Archivé; otherwise that column stays empty.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosArchive")))
            {
                szArchive = "Archivé";
            }

            // The three address lines are joined with single spaces and then trimmed, so only
            // outer gaps vanish. For example, "", "2 rue A", "Bât B" gives "2 rue A Bât B". By
            // contrast, "1 rue X", "", "Apt 3" keeps a double space: "1 rue X  Apt 3".
            string ossAdresse = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse1")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse2")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse3")));
            // Same rule for postal code and town: "75001" and "" give "75001".
            string ossCpVille = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodePostal")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosVille")));
            // Fiscal status and fiscal regime are joined and trimmed the same way.
            string ossFiscals = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosStatutFiscal")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRegimeFiscal")));
            // Les enregistrements correspondants
            RechDatasForRptDossierWithStruTempsDuSite(ref strTempsDuSiteArg);
            // Entete
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // This must follow the RechDatasForRptDossierWithStruTempsDuSite call above, since
            // slots 2, 6 and 7 read the company name, closing date and salary count it has just
            // set for this row.
            lNumImprPS = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = strTempsDuSiteArg.szRaisonSocialeDossier;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ossAdresse;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosTelephone"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosFormeJuridique"));
            // Receives the null left by the lookup when no exercise covers the date.
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.vDateClotureDosExe);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = Convert.ToString(strTempsDuSiteArg.lNbreSalaries);
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.l1";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // 2ème ligne sous le calque
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The second line reuses the same seven slots so its columns sit under the first. Code
            // sits above an empty cell, company name above the manager, address above postal code
            // and town, phone above fax, and legal form above fiscal status and regime. Closing
            // date sits above an empty cell, and salaries above the archive flag.
            lNumImprPS = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosResponsableEntrepriseDossier"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ossCpVille;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosFax"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = ossFiscals;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = "";
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lNumImprPS)] = szArchive;
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.l2";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        // Impession du corps de l'état
        private void ImprimerListeDossier01(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Counter starts at 0 for each run and is read later by the totals fragment.
            strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = 0;
            // With no rows nothing is written here at all, not even the title. The size check at
            // the end of LancerImpressionListeDossier is what reports that case.
            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // Starts the walk at the first row, whatever position the opening call left the
                // recordset in.
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bool bExitDo = false;
                // On rajoute le titre
                ImprimerDebutDocumentListeDossier01(ref strTempsDuSiteArg);
                // Loop over every row: count it, print its two lines, then move on. EOF ends the
                // loop after the last row. For example, three rows give three passes and
                // vlNbreDossiers 3, and the fourth test finds EOF.
                while (bExitDo == false)
                {
                    if (!strTempsDuSiteArg.rcdTempsADO.EOF)
                    {
                        strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers + 1;
                        // Prints from the current row, so the MoveNext below must come after it.
                        ImpressionOneLigneListeListeDossier01(ref strTempsDuSiteArg);
                        // Mouvement suivant
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        // Fin de boucle
                        bExitDo = true;
                    }
                }
                // Impression totaux / Fin de l'état
                ImpressionFinListeListeDossier01(ref strTempsDuSiteArg);
            }
        }

        public void LancerImpressionListeDossier(StruArg strArgArg)
        {
            // Shared state for the whole run, passed by ref to every step so that the recordset,
            // counters and print arrays set by one step are seen by the next.
            StruTempsDuSite strTempsDuSiteArg = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            strTempsDuSiteArg.Initialize();
            strTempsDuSiteArg.SetCodeAppliEleFactAndStruArg(strArgArg); // Pour le code éléments de facturation, mais pas de spécifique Coala
            strTempsDuSiteArg.SetCodePaysAndDecimalesForMonnaie();
            // Le fichier temporaire
            string szPathFileNamePSDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            // Output goes to the temporary-files folder under the file name given in the caller's
            // arguments; that folder is created on the next line.
            szPathFileNamePSDestination += strTempsDuSiteArg.strArg.strArgTrait.vszFileNamePSFrm;
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination = szPathFileNamePSDestination;
            // La sélection permet de renvoyer les racines pour les codes
            AppliFiltrePrcp01 clsAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Must run before printing, because the header reads the dossier code and the period
            // dates from this filter.
            strTempsDuSiteArg.strFiltrePrcp01 = clsAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            // S'il n'y a rien à afficher, ouverture de l'intitulé
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            // Read once here and kept in strCiviliteDossier for the company name built for each
            // row.
            strTempsDuSiteArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
            // Date used per dossier for both the salary import query and the exercise lookup.
            strTempsDuSiteArg.vDateForRechDataDossier = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strTempsDuSiteArg.strArg.strArgConst);
            // Ouverture d'un recordset
            ClassesDAO.TempsDuSite11.OpenRecordSetListeDossier02And01(ref strTempsDuSiteArg, true);
            // Les lignes
            ImprimerListeDossier01(ref strTempsDuSiteArg);
            // Teardown runs in this order: recordset, then database, then the output file. The
            // file is closed before its size is tested below.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteArg.rcdTempsADO);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
            // The no-data message depends only on this file check. It is the expected outcome when
            // the recordset had no rows and no fragment was written.
            if (!ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog))
            {
                string szMessage = "Aucune donnée à afficher.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }
        }
    }
}
