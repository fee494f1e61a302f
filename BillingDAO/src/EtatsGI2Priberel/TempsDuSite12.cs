/*
 * Produces a PostScript listing of client dossiers with their entry and exit dates.
 * LancerImpressionListeDossierEntreeSortie builds one StruTempsDuSite state value and sets the
 * output path. It then opens the SQL Server base and has TempsDuSite11 open the recordset.
 * ImprimerListeDossier03 walks that recordset to write a header, one line per row and a footer.
 * Every print step resets strImprPS, fills either named substitution variables or positional
 * arguments, picks a template path and name, and calls EcrireFichierPSTransforme. The state is
 * passed by ref throughout, so the output settings and the dossier count set in one step are still
 * there in the next.
 */
using System;

using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using ADODB;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Wraps the entry-and-exit dossier listing; the public launcher is the only entry point, and
    /// the private methods must run in header, lines, footer order.
    /// </summary>
    public class TempsDuSite12
    {
        //Declarations pour les classes de la DLL
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Keeps the shared argument and class containers; every print step goes through the
        /// ClassesDAO helpers stored here.
        /// </summary>
        public TempsDuSite12(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Writes the document opening: a generic header, the listing frame with named variables,
        /// two text templates and the column-heading block fed with the selection text.
        /// </summary>
        private void ImprimerDebutDocumentListeDossier03(ref StruTempsDuSite strTempsDuSiteArg)
        {
            TableDossiers mytblDossier = new TableDossiers();
            string szStringFiltre;
            string szEtat = "Liste des dossiers";

            // Turns the main filter into the comment text that is substituted into the
            // "commentaire" variable below.
            szStringFiltre = ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(ref strTempsDuSiteArg.strFiltrePrcp01);

            string szCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            mytblDossier.vszDosCodeDossier = szCodeDossier;
            // Looks up the dossier whose code comes from the filter header, filling mytblDossier;
            // its name and company name are then combined with the code.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, mytblDossier);
            string szDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(mytblDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(mytblDossier.vszDosRaisonSociale), szCodeDossier);

            // Resets the substitution tables before each template so values from the previous
            // template are not reused.
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            // The helper advances LCptr by reference and the next line indexes with LCptr, so each
            // variable name and its content share one slot.
            int LCptr = 0;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "commentaire";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = szStringFiltre;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "etat";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = szEtat;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dossier";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = szDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "auteur";
            // "auteur" and "dosRs" receive the same combined dossier string as "dossier".
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = szDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dosRs";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = szDossier;
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dateDuJour";
            // "dateDuJour", "editeLe" and "dateEdition" all get today's date in the same export
            // format.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "editeLe";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dateEdition";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dateDebut";
            // The period bounds come from the filter header dates set up before printing.
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "dateFin";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "devise";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "deviseVALBEDOR";
            // Builds the currency suffix; for a label "euro" the value is " (en euros)", with a
            // leading space and an appended "s".
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = Microsoft.VisualBasic.Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref LCptr)].szNameVariable = "nomApplication";
            strTempsDuSiteArg.strImprPS.strVarSubstitueePS[LCptr].szContenuVariable = " (Gestion cabinet)";
            // szRajouteAntiBarre appends a backslash to the print root when needed, so the
            // "gestion2" subfolder joins it as a path segment.
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "texte2.ps";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            // The file name is used exactly as written, with no extension added.
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dosES";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // Must run before the next block, because it fills
            // strRuptTempsDuSite.szSelectionEntete, which becomes the first positional argument of
            // the heading template.
            ClassesDAO.TempsDuSite11.RenvSelectionForEnteteEtatListeDossier02And01(ref strTempsDuSiteArg);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            int lCptr = 0;
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = strTempsDuSiteArg.strRuptTempsDuSite.szSelectionEntete;
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.debES";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Closes the listing: writes the total block with the dossier count and an empty second
        /// argument, then the closing template from the print root rather than the "gestion"
        /// folder.
        /// </summary>
        private void ImpressionFinListeListeDossier03(ref StruTempsDuSite strTempsDuSiteArg)
        {
            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            int lCptr = 0;
            // vlNbreDossiers holds the number of rows printed by the loop; for example, three rows
            // give "3".
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = System.Convert.ToString(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = "";
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.totES";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Prints the recordset's current row as one listing line. Every field is read through the
        /// null-tolerant accessors and szNullVide, so missing columns print as blanks.
        /// </summary>
        private void ImpressionOneLigneListeListeDossier03(ref StruTempsDuSite strTempsDuSiteArg)
        {
            int lCptr;
            string szAdresse2;
            // Combines the dossier name, company name and code of the row, the same way the header
            // does for the selected dossier.
            string szkong = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier")),
                                               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale")),
                                               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier")));
            string szAdresse1 = Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse1")) + Microsoft.VisualBasic.Strings.Space(1) +
                                               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse2")) + Microsoft.VisualBasic.Strings.Space(1) +
                                               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosAdresse3")));

            // Postal code and town joined by a space; if both are empty the Trim leaves an empty
            // string.
            string szVille = Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodePostal")) + Microsoft.VisualBasic.Strings.Space(1) +
                                             ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosVille")));
            szAdresse2 = Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosStatutFiscal")) + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosRegimeFiscal")));

            strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
            lCptr = 0;
            // Eight positional slots are filled in this fixed order, starting with the exit date
            // and then the entry date. Reordering these lines changes which value lands in each
            // template position.
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosDateSortieClient"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosDateEntreeClient"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosApe"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosActivite"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(szVille);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(szAdresse1);
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosFormeJuridique"));
            strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref lCptr)] = ClassesDAO.CopyLibrary.szNullVide(szkong);
            strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
            strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "list_dos.ES";
            ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
        }

        /// <summary>
        /// Drives the listing over the already opened recordset. When it has no rows nothing is
        /// written, not even a header or footer.
        /// </summary>
        private void ImprimerListeDossier03(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Resets the count so the footer reflects only this run.
            strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = 0;

            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // Rewinds to the first row before printing, since the recordset was opened
                // elsewhere.
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();
                bool bSortie = false;

                ImprimerDebutDocumentListeDossier03(ref strTempsDuSiteArg);

                // Loops until EOF; the header comes before the first line and the footer after the
                // last line.
                while (bSortie == false)
                {
                    if (strTempsDuSiteArg.rcdTempsADO.EOF == false)
                    {
                        strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers + 1;
                        ImpressionOneLigneListeListeDossier03(ref strTempsDuSiteArg);
                        // Advancing after printing is what moves the loop toward EOF; without it
                        // the same row would print forever.
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        bSortie = true;
                    }
                }

                ImpressionFinListeListeDossier03(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Runs the whole report: state setup, output path, filter, database and recordset,
        /// printing, then cleanup and an output check.
        /// </summary>
        public void LancerImpressionListeDossierEntreeSortie(StruArg strArgArg)
        {
            // Initialize, argument copy and currency setup run in this order on the new state,
            // before any path or filter is read from it.
            StruTempsDuSite strTempsDuSiteArg = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);

            strTempsDuSiteArg.Initialize();

            strTempsDuSiteArg.SetCodeAppliEleFactAndStruArg(strArgArg);

            strTempsDuSiteArg.SetCodePaysAndDecimalesForMonnaie();

            // The destination is the temporary-files folder, with a trailing backslash ensured,
            // followed by the PostScript file name from the call arguments.
            string szPathFileNamePSDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szPathFileNamePSDestination += strTempsDuSiteArg.strArg.strArgTrait.vszFileNamePSFrm;

            // Creates the temporary folder before anything can be written to the destination.
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());

            strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination = szPathFileNamePSDestination;

            AppliFiltrePrcp01 myAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Copies the main filter from ArgumentsDAO into the state; the header reads its dates
            // and dossier code.
            strTempsDuSiteArg.strFiltrePrcp01 = myAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // Opens the GI base with exception dialogs and program termination turned off, so a
            // failure here does not stop the run.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            
            //On recupere les datas
            ClassesDAO.TempsDuSite11.OpenRecordSetListeDossier02And01(ref strTempsDuSiteArg,true);

            // Uses rcdTempsADO exactly as left by the open call above.
            ImprimerListeDossier03(ref strTempsDuSiteArg);

            // The recordset is closed before its base connection.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteArg.rcdTempsADO);
            
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);

            // The PostScript output is closed before the file test below checks its size.
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

            // If the size test on the output fails, the user is told there is no data, which can
            // follow an empty recordset that wrote nothing.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteArg.strImprPS.szPathFileNamePSDestination, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == false)
            {
                //Controle que le fichier de coala imprime n'existe pas avant le message d'alerte
                string szMessage = "Aucune donnée à afficher.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                return;
            }

        }

    }
}
