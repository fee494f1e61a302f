/*
 * Renames product codes in bulk from a tab-separated text file.
 * LancerChangementMultiCodesProduitWithFile is the public entry point: it calls
 * Collabo02.SupprTjoAndErrForSupprCollabosProduits, opens the SQL Server base, runs the file loop,
 * closes the base and finally moves recorded errors to the journal and shows the report.
 * ChangementMultiCodesProduitWithFile reads and checks each line, and
 * ChangementOneCodeProduitFromMultiCodesProduitWithFile resolves the category and the old product
 * before calling Produits01 to rename. All three share one StruChgtMis passed by ref, whose
 * strMaintSql fields are overwritten for every line.
 */
namespace BillingDAO.ProduitsCategorie {
    using Microsoft.VisualBasic;
    using System;
    using BillingDAO;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;
    using BillingDAO.ConstantsTypes;
    using CalneLia.BillingCore.ConstantsTypes;
    using CalneLia.BillingCore.Database;

    public class Produits04
    {
        /// <summary>
        /// Stores the shared ArgumentsDAO and ClassesDAO and builds each helper object from that
        /// same pair.
        /// </summary>
        public Produits04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        private ArgumentsDAO ArgumentsDAO{ get; set; }

        private ClassesDAO ClassesDAO{ get; set; }

        private RazStructTables RazStructTables{ get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01{ get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01{ get; set; }

        private DataGridView01 DataGridView01{ get; set; }

        /// <summary>
        /// Handles one line whose category, old code and new code are already in strMaintSql. It
        /// fills strMaintSql with the old product's record number and with the labels used in
        /// messages, limits the new code's length, then calls the rename in Produits01.
        /// </summary>
        private void ChangementOneCodeProduitFromMultiCodesProduitWithFile(ref StruChgtMis strChgtMisArg)
        {
            TableProduits objRecordsetComParamForCodeProduitOld = new TableProduits();
            TableProduitTer objRecordsetComSuppParamForCodeProduitOld = new TableProduitTer();
            TableProduitAutre objRecordsetComSuppParamPourNON = new TableProduitAutre();
            TableCategorieFamille objRecordsetComCategorieFamille = new TableCategorieFamille();

            // The category is looked up first because the product search uses its record number,
            // vlCafNoEnreg, together with the old code.
            objRecordsetComCategorieFamille.vszCafCodeCategorie = strChgtMisArg.strMaintSql.vszCodeCategorie;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strChgtMisArg.strArg, objRecordsetComCategorieFamille);

            objRecordsetComParamForCodeProduitOld.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitOld;
            objRecordsetComParamForCodeProduitOld.vlPrdNoEnregCaf = objRecordsetComCategorieFamille.vlCafNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, objRecordsetComParamForCodeProduitOld, objRecordsetComSuppParamForCodeProduitOld, objRecordsetComSuppParamPourNON);

            // The category and product labels go into strSupprOneData so that messages during the
            // rename can name them; vlPrdNoEnregOld identifies the product record to rename.
            strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = objRecordsetComCategorieFamille.vszCafLibelleCategorie;
            strChgtMisArg.strMaintSql.vlPrdNoEnregOld = objRecordsetComParamForCodeProduitOld.vlPrdNoEnreg;
            strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = objRecordsetComParamForCodeProduitOld.vszPrdLibelleProduit;

            // The new code goes through szNullVide, then Strings.Left keeps at most its first 100
            // characters; for example, a 120-character code keeps its first 100.
            strChgtMisArg.strMaintSql.vszCodeProduitNew = Strings.Left(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeProduitNew), 100);

            strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.vszCodeProduitOld;

            ClassesDAO.Produits01.LancerRenommerCodeProduitWithStruChgtMis(ref strChgtMisArg, false, false);

            return;
        }

        /// <summary>
        /// Each line must hold exactly three tab-separated fields: category code, old product code
        /// and new product code. lNoEnrLine numbers the lines from 1 for the progress counter and
        /// for messages.
        /// </summary>
        private void ChangementMultiCodesProduitWithFile(ref StruChgtMis strChgtMisArg)
        {
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();

            strFiltrePrcp01.Initialize();

            bool bContLigneFile, bFile_EOF;
            string szPathFileNameWithFichierCompletFileAfterExport, szBuffer;
            // -1 means no file is open; the close at the end only acts on a positive number, so
            // the normal close resets it to -1 to avoid closing twice.
            int lChannelPathFileNameWithFichierCompletFileAfterExport = -1;
            int lNoEnrLine;
            string[] szArrayOfStrings = new string[3];
            lNoEnrLine = 0;

            // The file is read only if the existence-and-size test passes; otherwise one message
            // is produced and no line is processed.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm), EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true)
            {
                lChannelPathFileNameWithFichierCompletFileAfterExport = Microsoft.VisualBasic.FileSystem.FreeFile();
                // FreeFile gives the next unused file number. The file is opened for input and
                // read access only, with OpenShare.LockRead.
                Microsoft.VisualBasic.FileSystem.FileOpen(lChannelPathFileNameWithFichierCompletFileAfterExport, strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm, OpenMode.Input, OpenAccess.Read, OpenShare.LockRead, -1);
                bFile_EOF = false;

                // Each pass reads a line before testing EOF, so the last line is still processed
                // in the pass where EOF becomes true.
                while (bFile_EOF == false)
                {
                    lNoEnrLine = lNoEnrLine + 1;
                    ArgumentsDAO.AffCompteurInFrmMain01("Produits du fichier " + Convert.ToString(lNoEnrLine));

                    szBuffer = Microsoft.VisualBasic.FileSystem.LineInput(lChannelPathFileNameWithFichierCompletFileAfterExport);
                    if (Microsoft.VisualBasic.FileSystem.EOF(lChannelPathFileNameWithFichierCompletFileAfterExport) == true)
                    {
                        bFile_EOF = true;
                    }

                    // Three checks in a row, each made only if the earlier one passed: the line is
                    // not empty, it contains a tab, and it splits into exactly three parts (UBound
                    // 2). "FD\tA1\tB1" passes; "FD\tA1" gives UBound 1 and a line with three tabs
                    // gives UBound 3, so both fail.
                    if (Strings.Len(szBuffer) != 0)
                    {
                        bContLigneFile = true;
                    }
                    else
                    {
                        bContLigneFile = false;
                    }

                    if (bContLigneFile == true)
                    {
                        if (Strings.InStr(szBuffer, "\t", CompareMethod.Binary) == 0)
                        {
                            bContLigneFile = false;
                        }
                    }

                    if (bContLigneFile == true)
                    {
                        szArrayOfStrings = Strings.Split(szBuffer, "\t", -1, CompareMethod.Binary);

                        if (Information.UBound(szArrayOfStrings, 1) != 2)
                        {
                            bContLigneFile = false;
                        }
                    }

                    if (bContLigneFile == true)
                    {
                        // Fields are trimmed, and all three must still be non-empty, so a line
                        // like "FD\t \tB1" is reported rather than renamed.
                        strChgtMisArg.strMaintSql.vszCodeCategorie = Strings.Trim(szArrayOfStrings[0]);
                        strChgtMisArg.strMaintSql.vszCodeProduitOld = Strings.Trim(szArrayOfStrings[1]);
                        strChgtMisArg.strMaintSql.vszCodeProduitNew = Strings.Trim(szArrayOfStrings[2]);

                        if (Strings.Len(strChgtMisArg.strMaintSql.vszCodeCategorie) > 0 && Strings.Len(strChgtMisArg.strMaintSql.vszCodeProduitOld) > 0 && Strings.Len(strChgtMisArg.strMaintSql.vszCodeProduitNew) > 0)
                        {
                            ChangementOneCodeProduitFromMultiCodesProduitWithFile(ref strChgtMisArg);
                        }
                        else
                        {
                            // The path variable is reused to hold the message text, which gives
                            // the file and line number. When bDialogBoxForSuppr is false the
                            // message is stored as an error record, otherwise it is shown in a
                            // dialog; either way the loop goes on with the next line.
                            szPathFileNameWithFichierCompletFileAfterExport = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm) + "\r\n";
                            szPathFileNameWithFichierCompletFileAfterExport = szPathFileNameWithFichierCompletFileAfterExport + "Ligne " + Convert.ToString(lNoEnrLine);
                            szPathFileNameWithFichierCompletFileAfterExport = szPathFileNameWithFichierCompletFileAfterExport + ". La catégorie, l'ancien code ou le nouveau code ne sont pas " + "renseignés.";

                            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                            {
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szPathFileNameWithFichierCompletFileAfterExport);
                            }
                            else
                            {
                                ClassesDAO.CopyLibrary.DialogMess(true, szPathFileNameWithFichierCompletFileAfterExport, "Changement collaborateur");
                            }
                        }
                    }
                    else
                    {
                        // A line that fails the format checks is reported in the same way, with a
                        // message that names the three possible causes.
                        szPathFileNameWithFichierCompletFileAfterExport = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm) + "\r\n";
                        szPathFileNameWithFichierCompletFileAfterExport = szPathFileNameWithFichierCompletFileAfterExport + "Ligne " + Convert.ToString(lNoEnrLine);
                        szPathFileNameWithFichierCompletFileAfterExport = szPathFileNameWithFichierCompletFileAfterExport + ". Il n'est pas possible de décrypter la ligne : absence de tabulation " + "ou nombre de tabulations incorrect ou ligne vide.";

                        if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                        {
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szPathFileNameWithFichierCompletFileAfterExport);
                        }
                        else
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, szPathFileNameWithFichierCompletFileAfterExport, "Changement collaborateur");
                        }
                    }
                } // Boucle du while

                Microsoft.VisualBasic.FileSystem.FileClose(lChannelPathFileNameWithFichierCompletFileAfterExport);
                lChannelPathFileNameWithFichierCompletFileAfterExport = -1;
            }
            else
            {
                // A missing or empty file gives one message, sent the same way as the per-line
                // errors.
                szPathFileNameWithFichierCompletFileAfterExport = "Le fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm) + "\r\n";
                szPathFileNameWithFichierCompletFileAfterExport = szPathFileNameWithFichierCompletFileAfterExport + " n'existe pas ou a une taille nulle.";

                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szPathFileNameWithFichierCompletFileAfterExport);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szPathFileNameWithFichierCompletFileAfterExport, "Changement collaborateur");
                }
            }

            // After the normal close the number is -1, so this close only acts when a file is
            // still open at this point.
            if (lChannelPathFileNameWithFichierCompletFileAfterExport > 0)
            {
                Microsoft.VisualBasic.FileSystem.FileClose(lChannelPathFileNameWithFichierCompletFileAfterExport);
            }

            return;
        }

        /// <summary>
        /// The order matters. Progress display is prepared first, and Collabo02 is called before
        /// any new error is recorded. The base is opened before the loop that does the lookups and
        /// renames and closed after it. Errors are moved to the journal and reported only once
        /// every line has been handled.
        /// </summary>
        public void LancerChangementMultiCodesProduitWithFile(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Changement de code produit en cours");

            ClassesDAO.Collabo02.SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);

            // Opens the BaseGI base with EnumAffDialogException.No and EnumEndPrgException.No.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            ChangementMultiCodesProduitWithFile(ref strChgtMisArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);

            TempJournal01 objTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            // TempJournal01 is created for this call only, from the same ArgumentsDAO and
            // ClassesDAO, and is given the same szCodeAppliForErreur under which the per-line
            // errors were stored.
            objTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);

            return;
        }
    } //  class Produits04
} // namespace
