/*
 * Deletes the products listed in an Excel sheet. LancerSupprimerProduitsWithFileExcel asks for
 * confirmation and loads the sheet into strMaintSql.clsForDataComboXlsProduitSuppr01.
 * TransfererAllProduitsSupprimesInTdd then copies every row that has both a type and a code into
 * TempDevisDocumentFiliere under szCodeApplicationForTdd. SupprimerProduitsWithTdd asks Produits01
 * for a second confirmation and walks those temporary rows, looking up the category and then the
 * product, and passes each product found to Produits01 for deletion. All working state travels in
 * the one StruChgtMis passed by ref: row counters, current category and product structures, and
 * the flag that sends messages to a dialog instead of the error table.
 */
using System;
using ADODB;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using System.Data;
using System.Data.SqlClient;

namespace BillingDAO.ProduitsCategorie
{
    public class Produits02
    {
        #region Attributs de classe
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructeur
        /// <summary>
        /// Builds every helper from the same ArgumentsDAO and ClassesDAO, so helpers and this
        /// instance share one context.
        /// </summary>
        public Produits02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region SupprimerProduitsWithFileExcel
        #region MethodesSubaAndFunc
        #region szRenvOneCelluleExcelProduitSupprimesInTdd
        /// <summary>
        /// Reads one cell as text from the loaded Excel data, where column 0 is the product type
        /// and column 1 the product code. The row is chosen by lNoLigneExcelProduitSuppr01, not by
        /// the cursor, so the caller must move that counter in step with MoveNext. An index past
        /// the last row makes the DataTable indexer throw.
        /// </summary>
        private string szRenvOneCelluleExcelProduitSupprimesInTdd(ref StruChgtMis strChgtMisArg, int lIndiceColArg)
        {
            DataRow szMaValeurr;
            szMaValeurr = strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.ObjetDataTableDbCombo.Rows[strChgtMisArg.strMaintSql.lNoLigneExcelProduitSuppr01];
            return ClassesDAO.Library.vszRenvoieVariantChaineWithNull(szMaValeurr[lIndiceColArg].ToString(),true);
        }
        #endregion

        #region TransfererAllProduitsSupprimesInTdd
        /// <summary>
        /// Copies the loaded Excel rows into the temporary table, then closes the destination
        /// recordset and the base it opened. Rows missing a type or a code are skipped without any
        /// error message.
        /// </summary>
        private void TransfererAllProduitsSupprimesInTdd(ref StruChgtMis strChgtMisArg)
        {
            bool bFinTransfertOk;
            string szTypeProduit;
            string szCodeProduit;

            // The base must be open before the clear and the writes below.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            //Supprimer toutes les données de la table TempDevisDocumentFiliere remplie par le traitement Début.
            this.ClassesDAO.SupprTablesTemp01.SupprTempDevisDocumentFiliere(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeApplicationForTdd);
            // Runs after the clear, so the destination recordset strRcdDestTdd is only set up once
            // the old rows for this application code are deleted.
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdd, strChgtMisArg.strArg);
            
            // lNoEnregTdd numbers the written records and is later tested by the caller to detect
            // an empty file. lNoLigneExcelProduitSuppr01 is the zero-based DataTable row read by
            // szRenvOneCelluleExcelProduitSupprimesInTdd.
            strChgtMisArg.strMaintSql.lNoEnregTdd = 0;
            strChgtMisArg.strMaintSql.lNoLigneExcelProduitSuppr01 = 0;
            //Récup de chaque colonne
            if (strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.lRecordCount() > 0)
            {
                strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.MoveFirst();
                bFinTransfertOk = false;
                // The loop ends only through the EOF branch, which sets bFinTransfertOk.
                while (!bFinTransfertOk)
                {
                    if (!strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.EOF())
                    {
                        //Boucle chaque enregistrement Début.

                        //Récup de chaque info sur une ligne Excel.
                        szTypeProduit = this.szRenvOneCelluleExcelProduitSupprimesInTdd(ref strChgtMisArg, 0);
                        szCodeProduit = this.szRenvOneCelluleExcelProduitSupprimesInTdd(ref strChgtMisArg, 1);
                        //Récup de chaque info sur une ligne Excel.

                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szTypeProduit)) > 0
                            && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeProduit)) > 0)//Code Produit Ok.
                        {
                            // Only rows with a non-empty type and code get a record. For example,
                            // if Excel rows 0 and 2 are complete and row 1 has no code, the
                            // records are numbered 1 and 2, while the row index ends at 3.
                            strChgtMisArg.strMaintSql.lNoEnregTdd += 1;

                            //Complémenter la Table Temporaire.
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdd, strChgtMisArg.strArg);
                            // Each record holds the user id from GetUserIdCoalaFrm, the
                            // application code, the sequence number, the code and the type.
                            // UpdateAfterAddNewRecordSetRcdDest then writes the new row.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdd.rcdDest, "tddNoPoste", strChgtMisArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdd.rcdDest, "tddCodeApplication", strChgtMisArg.strMaintSql.szCodeApplicationForTdd);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdd.rcdDest, "tddNoEnreg", strChgtMisArg.strMaintSql.lNoEnregTdd);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdd.rcdDest, "tddCodeProduit", szCodeProduit);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdd.rcdDest, "tddTypeProduit", szTypeProduit);
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdd, strChgtMisArg.strArg);
                        }

                        // Moves forward for every row, kept or skipped, so it stays aligned with
                        // the cursor moved by MoveNext. The catch handler in the public method
                        // reports this value.
                        strChgtMisArg.strMaintSql.lNoLigneExcelProduitSuppr01 += 1;
                        strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.MoveNext();
                        //Boucle chaque enregistrement Début.
                    }
                    else
                    {
                        bFinTransfertOk = true;
                    }
                }
            }
            // Closes only on the normal path; the caller's catch handler does no closing.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdd, strChgtMisArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }
        #endregion

        #region SupprimerProduitsWithTddBoucle
        /// <summary>
        /// Handles each temporary row for this application code. It looks up the category whose
        /// code equals the product type, then the product by code and that category's vlCafNoEnreg.
        /// When both succeed, it stores the product record number and runs the deletion. A failed
        /// lookup writes a message to the error table, or shows it in a dialog when
        /// bDialogBoxForSuppr is set, and the loop goes on to the next row. The base must already
        /// be open, as SupprimerProduitsWithTdd ensures.
        /// </summary>
        private void SupprimerProduitsWithTddBoucle(ref StruChgtMis strChgtMisArg)
        {
            string szMsgExcep;
            bool bCafOk;
            Recordset rstForRcdSetTdd;
            string szSql;
            bool bFinTransfert;
            StruQryForDtg strQryForDtgForProduitsSuppr;

            strQryForDtgForProduitsSuppr = new StruQryForDtg(this.ArgumentsDAO, this.ClassesDAO);

            rstForRcdSetTdd = new Recordset();

            // The main form is prepared here because AffCompteurInFrmMain01 shows each product
            // code in the loop below.
            ArgumentsDAO.CacherControlesFrmMain01();
            ArgumentsDAO.SetTitleInFrmMain01("Suppression des produits");


            //Renvoyer la chaîne de la requête.
            szSql = this.ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDevisDocumentFiliere(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeApplicationForTdd, null);

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstForRcdSetTdd, szSql, strChgtMisArg.strArg);
            if (rstForRcdSetTdd.RecordCount > 0)
            {
                rstForRcdSetTdd.MoveFirst();

                bFinTransfert = false;
                while (!bFinTransfert)
                {
                    if (!rstForRcdSetTdd.EOF)
                    {
                        bCafOk = true;
                        // Stored in strMaintSql because the lookups and the deletion routine
                        // receive the whole struct, not these values.
                        strChgtMisArg.strMaintSql.vszTypeProduitSuppr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstForRcdSetTdd, "tddTypeProduit");
                        strChgtMisArg.strMaintSql.vszCodeProduitSuppr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstForRcdSetTdd, "tddCodeProduit");


                        ArgumentsDAO.AffCompteurInFrmMain01("Supprimer le produit " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeProduitSuppr));



                        // vlCafNoEnreg is read from strCaf right after a successful lookup, to tie
                        // the product search to this category.
                        strChgtMisArg.strMaintSql.strCaf.vszCafCodeCategorie = strChgtMisArg.strMaintSql.vszTypeProduitSuppr;
                        if (!this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strCaf))
                        {
                            //Controle le résultat de la recherche, si erreur écrit l'erreur dans la table temporaire des erreurs.
                            bCafOk = false;
                            // The message carries the code read from the row, with a null shown
                            // through szNullVide.
                            szMsgExcep = "La catégorie n'existe pas. Code categorie : ";
                            szMsgExcep += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszTypeProduitSuppr);
                            szMsgExcep += ".";
                            if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                            {
                                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgExcep);
                            }
                            else
                            {
                                this.ClassesDAO.CopyLibrary.DialogMess(true, szMsgExcep, "Sage Gestion Cabinet Experts");
                            }
                        }
                        //Vérifier si la ligne est bien un produitde la table des Produits.

                        if (bCafOk)
                        {
                            // The product lookup takes both the code and the category record
                            // number, plus the strPteOld and strPraOld structures.
                            strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg;
                            //Recherhe du produit.
                            strChgtMisArg.strMaintSql.strPrdOld.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitSuppr;
                            if (!this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdOld, strChgtMisArg.strMaintSql.strPteOld, strChgtMisArg.strMaintSql.strPraOld))
                            {
                                bCafOk = false;
                                //Controle le résultat de la recherche, si erreur écrit l'erreur dans la table temporaire des erreurs.

                                szMsgExcep = "Le produit n'existe pas. Type produit : ";
                                szMsgExcep += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszTypeProduitSuppr);
                                szMsgExcep = szMsgExcep + Strings.Space(1) + "/ Code produit : ";
                                szMsgExcep += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeProduitSuppr);
                                szMsgExcep += ".";
                                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                                {
                                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgExcep);
                                }
                                else
                                {
                                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMsgExcep, "Sage Gestion Cabinet Experts");
                                }
                            }
                            else
                            {
                                // Deletion target for LancerSuppressionOneProduitWithStruChgtMis,
                                // passed through strSupprOneData.
                                strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnreg;
                            }
                        }


                        //Supprimer le produit de l'enregistrement.
                        if (bCafOk)
                        {
                            // bCafOk is true here only when both the category and the product
                            // lookups succeeded.
                            this.ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisArg, false, false);
                        }

                        // Runs for failed rows too, so one bad row never stops the others.
                        rstForRcdSetTdd.MoveNext();
                    }
                    else
                    {
                        bFinTransfert = true;
                    }
                }
            }
            // Only the recordset is closed; the base opened by the caller is closed there.
            rstForRcdSetTdd.Close();
        }
        #endregion

        #region SupprimerProduitsWithTdd
        /// <summary>
        /// Opens the base, runs the loop and closes the base, but only if
        /// bConfirmationSuppressionProduit returns true. If the user declines, nothing is deleted
        /// and the temporary rows remain.
        /// </summary>
        private void SupprimerProduitsWithTdd(ref StruChgtMis strChgtMisArg)
        {
            if (this.ClassesDAO.Produits01.bConfirmationSuppressionProduit(ref strChgtMisArg, true, false))
            {
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                //Maj de la table des produits et supprimer le produit si le pgme le demande.
                this.SupprimerProduitsWithTddBoucle(ref strChgtMisArg);

                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }
        #endregion
        #endregion
        #region MethodeSub
        /// <summary>
        /// Au mois 1 produit peut être lancer en suppression.
        /// </summary>
        public void LancerSupprimerProduitsWithFileExcel(ref StruChgtMis strChgtMisArg)
        {
            bool bConfirmerTraitement;
            string szMsgConfirmation;

            // Created before the try, but the sheet name and path are only set once the user
            // confirms.
            ClsOpenXlsWithAdo01 clsOpenXlsWithAdo01 = new ClsOpenXlsWithAdo01(this.ArgumentsDAO, this.ClassesDAO);

            try
            {
                    szMsgConfirmation = "Confirmez-vous le lancement du traitement ?\r\n";
                    szMsgConfirmation += "Il n'y aura pas d'autre message de confirmation.";
                    // The default button is No. If the user declines, the import and deletion are
                    // skipped, but the journal report below still runs.
                    if (this.ClassesDAO.Library.bDialogMess(true, szMsgConfirmation, "Sage Gestion Cabinet Experts",EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        bConfirmerTraitement = true;
                    }
                    else
                    {
                        bConfirmerTraitement = false;
                    }
                if (bConfirmerTraitement)
                {
                    // Called before any reading, with the same struct the rest of the run uses.
                    this.ClassesDAO.Collabo02.SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);

                    // Sheet name and path must be set before PrepareConnAndCommand, which produces
                    // the gszCommand passed to LoadDatas.
                    clsOpenXlsWithAdo01.gvszNameFeuilleExcelVpdFrm = strChgtMisArg.strMaintSql.vszNameFeuilleExcelProduitSuppr01;
                    clsOpenXlsWithAdo01.gvszPathFileNameExcelVpdFrm = strChgtMisArg.strMaintSql.vszPathFileNameExcelProduitSuppr01;
                    clsOpenXlsWithAdo01.PrepareConnAndCommand();


                    // The connection is opened with the same argument 3 used for the ADO base.
                    // LoadDatas receives the sheet name with "$" appended.
                    System.Data.SqlClient.SqlConnection cnx = null;
                    this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnx, 3);
                    strChgtMisArg.strMaintSql.clsForDataComboXlsProduitSuppr01.LoadDatas(cnx, clsOpenXlsWithAdo01.gszCommand, strChgtMisArg.strMaintSql.vszNameFeuilleExcelProduitSuppr01 + "$");




                        //Importer de la table Excel.
                    TransfererAllProduitsSupprimesInTdd(ref strChgtMisArg);
                    // Closed only after the transfer, which opens and closes its own ADO base.
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnx);

                    // A zero count means no row had both a type and a code. The message then goes
                    // to the error table, opening and closing the base just for that write, or to
                    // a dialog. Otherwise the deletion phase runs.
                    if(strChgtMisArg.strMaintSql.lNoEnregTdd == 0)
                    {
                        szMsgConfirmation = "Aucun produit n'existe dans le fichier Excel.";
                        if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                        {
                            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                            this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgConfirmation);
                            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
                        }
                        else
                        {
                            this.ClassesDAO.CopyLibrary.DialogMess(true, szMsgConfirmation, "Sage Gestion Cabinet Experts");
                        }
                    }
                    else 
                    {
                        this.SupprimerProduitsWithTdd(ref strChgtMisArg);
                    }
                }

                //Afficher toutes les données de la table itj dans le resultat.
                LibrariesBdd.TempJournal01 clsTempJournal01 = new TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
                // Reached whether or not the user confirmed, and runs with the same
                // szCodeAppliForErreur under which messages were written above.
                clsTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true); 

            }
            catch (Exception e)
            {
                // The row counter in the message is the zero-based Excel row being read when the
                // failure happens during the transfer. After the transfer it holds the total row
                // count, so for later failures it does not identify a row.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "LancerSupprimerProduitsWithFileExcel", "No ligne Excel " + Convert.ToString(strChgtMisArg.strMaintSql.lNoLigneExcelProduitSuppr01), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion
        #endregion

    }
}
