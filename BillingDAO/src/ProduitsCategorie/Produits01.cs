/*
 * Maintains product, category and family records in a SQL Server database through ADO recordsets
 * and stored procedures. It covers renaming a product code, deleting a product or a family after
 * dependency checks, refilling the product and category tables, and creating a product from form
 * input. Most public methods take one StruChgtMis structure by reference. Its
 * strMaintSql.strSupprOneData part carries the item to delete, the labels used in messages and a
 * running success flag, and each step reads what the earlier steps left there. Product deletion
 * runs LancerSuppressionOneProduitWithStruChgtMis, then
 * TesteProduitExisteInTablesBeforeSuppression, which calls bRechCodeInTableForSupprCode once per
 * dependent table (each call builds its join through szRenvQryRechTableForSuppr), and then
 * SupprimerOneProduit. The bDialogBoxForSuppr flag sends messages either to message boxes or to
 * rows in an error table, so the same code serves interactive and batch runs.
 */
using System;
using System.Windows.Forms;


namespace BillingDAO.ProduitsCategorie
{
    /// <summary>
    /// The class keeps only the four helper properties below between calls. Everything an operation
    /// needs travels in the structures passed by reference, so each caller must fill the fields
    /// that a method reads before calling it.
    /// </summary>
    public class Produits01
    {
        /// <summary>
        /// Stored by the constructor. In this class it is used only for the status display in
        /// LancerRealimenterTableProduitsAndCategorieFamille: two calls at the start and one at the
        /// end.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
        /// <summary>
        /// Stored by the constructor. It supplies every library, lookup, message and database call
        /// made in this class, so almost every method depends on it.
        /// </summary>
        Libraries.ClassesDAO ClassesDAO { get; set; } = null;
        /// <summary>
        /// Built in the constructor from the same two arguments. It rewrites the product record
        /// when a fiscal-power label is aligned during a rename, and it inserts the new product in
        /// bLancerProduitGestionCodeProduitWithStruAjoutProduit.
        /// </summary>
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; } = null;
        /// <summary>
        /// Built in the constructor. It is used once, to clear the history-file structure before a
        /// product is created, so the VAT rate read later does not come from a previous call.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; } = null;

        /// <summary>
        /// The null initializers of the properties are replaced here, so the four helpers are set
        /// before any method runs. ReecritAjoutEnreg01 receives the same pair of arguments, so it
        /// works with the same arguments and library objects as this class.
        /// </summary>
        public Produits01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new LibrariesBdd.RazStructTables();
        }

        /// <summary>
        /// Builds a query that joins the searched table to the referenced table and keeps only rows
        /// matching the item being deleted. When vszCodeSuppression is null, the filter uses the
        /// integer vlNoEnregSuppression instead of the code. The join columns come from strRef, so
        /// strRef must already hold the current Reference row.
        /// </summary>
        private string szRenvQryRechTableForSuppr(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // Worked example with the values set for product deletion: with szTableRechSuppr
            // "ProduitTer" and vszRefTableReference "Produits", the text becomes "Select * From
            // ProduitTer Inner Join Produits On (Produits.<refField> = ProduitTer.<refFieldee>)
            // Where Produits.prdNoEnreg = <number>". The two join columns come from the Reference
            // row last loaded into strRef.
            string szQryReturn = "Select * From " + strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr;
            szQryReturn += " Inner Join " + strChgtMisArg.strMaintSql.strRef.vszRefTableReference;
            szQryReturn += " On (" + strChgtMisArg.strMaintSql.strRef.vszRefTableReference + ".";
            szQryReturn += strChgtMisArg.strMaintSql.strRef.vszRefFieldTableReference;
            szQryReturn += " " + "=" + " ";
            szQryReturn += strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr + "." + strChgtMisArg.strMaintSql.strRef.vszRefFieldTableReferencee;
            szQryReturn += ")";
            szQryReturn += " " + "Where" + " ";
            szQryReturn += strChgtMisArg.strMaintSql.strRef.vszRefTableReference + ".";
            // The filter column is taken on the referenced table, not on the searched table. The
            // inner join therefore maps the item being deleted to the dependent rows, whatever the
            // link column in the searched table is called.
            szQryReturn += strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr;
            szQryReturn += " " + "=" + " ";
            // A null code selects the record-number filter. For example, product deletion clears
            // the code and sets the record number, which gives "Where Produits.prdNoEnreg =
            // <number>".
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression))
            {
                // The record number is formatted as an SQL integer with the false flag, and
                // nothing follows it in the query.
                szQryReturn += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression, false);
            }
            else
            {
                // The non-null code is formatted as an SQL string value. No clause follows it, so
                // the caller opens the finished text as it is.
                szQryReturn += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression, false);
            }

            // The query selects all columns. The caller only tests RecordCount, so any row
            // returned blocks the deletion.
            return szQryReturn;
        }

        /// <summary>
        /// Returns true only when every Reference link from the referenced table to
        /// szTableRechSuppr finds no matching row. It returns false as soon as one link finds a
        /// row, and also returns false when Reference has no link for this pair of tables.
        /// Depending on bDialogBoxForSuppr, the message goes to a dialog or to the error table.
        /// </summary>
        public bool bRechCodeInTableForSupprCode(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            bool bOkRechCodeInTableForSuppr;
            string szQry, szMessChaineSQLErreur, szConcatenationDetailForTableRechSuppr;
            // Two recordsets are used. RstAdoRef walks the matching Reference rows, and RstAdoQry
            // is reopened once for each of those rows to run the dependency query.
            ADODB.Recordset RstAdoQry = new ADODB.RecordsetClass();
            ADODB.Recordset RstAdoRef = new ADODB.RecordsetClass();

            // The optional detail text is wrapped as " (detail) " so it can be dropped straight
            // into the message after the table name.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr)) > 0)
            {
                szConcatenationDetailForTableRechSuppr = Microsoft.VisualBasic.Strings.Space(1) + "(" + strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr + ")" + Microsoft.VisualBasic.Strings.Space(1);
            }
            else
            {
                szConcatenationDetailForTableRechSuppr = "";
            }

            // Worked example: for a product checked against ProduitTer, this selects the Reference
            // rows where refTableReference is 'Produits', refTableReferencee is 'ProduitTer' and
            // refSynchronisation holds the integer form of true. Each row found describes one join
            // between the two tables.
            szQry = "Select * From Reference ";
            szQry += " " + "Where" + " ";
            szQry += "refTableReference = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strRef.vszRefTableReference, false);
            // AjoutAndSqlWhereFrm is called between each pair of conditions, so it supplies the
            // connector that joins them. A new condition added to the query needs the same call
            // before it.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
            szQry += "refTableReferencee = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr, false);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
            // Only Reference rows flagged for synchronisation are used to look for dependent data.
            szQry += "refSynchronisation = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            // An optional link column is excluded from the search. ProduitTer uses this with
            // pteNoEnregPrd so that its own row for the product does not block the deletion.
            if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szFieldNoRechSuppr) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQry);
                szQry += "refFieldTableReferencee <> ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strSupprOneData.szFieldNoRechSuppr, false);
            }

            // The number of Reference rows returned decides how many dependency queries run: one
            // per row, unless a row finds the item first.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstAdoRef, szQry, strChgtMisArg.strArg);

            // A missing Reference entry is treated as an error, not as "no dependency", so the
            // deletion is blocked rather than allowed.
            if (RstAdoRef.RecordCount > 0)
            {
                // The result starts as true and is only set to false when a dependency query
                // returns a row. Several Reference rows can therefore all be checked, but one hit
                // is enough to refuse.
                bool bEOFRstAdoRef;

                RstAdoRef.MoveFirst();
                bEOFRstAdoRef = false;
                bOkRechCodeInTableForSuppr = true;
                // The loop ends on the first match, which sets bEOFRstAdoRef, or when the
                // recordset reaches EOF after the last row.
                while (!bEOFRstAdoRef)
                {
                    if (!RstAdoRef.EOF)
                    {
                        // Loads the current Reference row into strRef before the query is built,
                        // because szRenvQryRechTableForSuppr reads the join columns from it.
                        ClassesDAO.RensStructTables.RensStruTableReference(RstAdoRef, strChgtMisArg.strMaintSql.strRef);
                        // The query is rebuilt for every Reference row because each row can name
                        // different join columns, even though the searched table stays the same.
                        szQry = szRenvQryRechTableForSuppr(ref strChgtMisArg);
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstAdoQry, szQry, strChgtMisArg.strArg);
                        if (RstAdoQry.RecordCount > 0)
                        {
                            bOkRechCodeInTableForSuppr = false;
                            // Stops at the first link that holds the item, so only one message is
                            // produced per table.
                            bEOFRstAdoRef = true;

                            // In dialog mode the message names only the table and the optional
                            // detail. The batch branch also names the category, the item label and
                            // its code, because the error-table row is read without the screen
                            // context.
                            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                            {
                                szMessChaineSQLErreur = "Ce code est présent dans la table ";
                                szMessChaineSQLErreur += strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr;
                                szMessChaineSQLErreur += szConcatenationDetailForTableRechSuppr;
                                szMessChaineSQLErreur += ".\r\nSuppression impossible.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessChaineSQLErreur, "Suppression " + strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox);
                            }
                            else
                            {
                                // Worked example with hypothetical values: category label
                                // "Activité", item label "Conseil", code "cons" and table
                                // Production give "Le/la Activité Conseil / cons est présent(e)
                                // dans la table Production.\r\nSuppression impossible."
                                szMessChaineSQLErreur = "Le/la " + strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox + " ";
                                szMessChaineSQLErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox);
                                // The " / code" part is added only when a code label was supplied.
                                // Otherwise the item label is followed directly by " est
                                // présent(e)".
                                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox)) > 0)
                                {
                                    szMessChaineSQLErreur = szMessChaineSQLErreur + " " + "/" + " ";
                                    szMessChaineSQLErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox);
                                }
                                szMessChaineSQLErreur += " est présent(e) dans la table ";
                                szMessChaineSQLErreur += strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr;
                                szMessChaineSQLErreur += szConcatenationDetailForTableRechSuppr;
                                szMessChaineSQLErreur += ".\r\nSuppression impossible.";
                                // The error row is written with szCodeAppliForErreur from the same
                                // structure, so the caller must set it before any batch deletion.
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessChaineSQLErreur);
                            }
                        }
                        // RstAdoQry is reused for each Reference row, so it must be closed before
                        // the next open.
                        RstAdoQry.Close();
                        // MoveNext runs only after RstAdoQry has been closed. The next pass then
                        // checks EOF before it reads a new Reference row.
                        RstAdoRef.MoveNext();
                    }
                    else
                    {
                        bEOFRstAdoRef = true;
                    }
                }
            }
            else
            {
                bOkRechCodeInTableForSuppr = false;
                // Worked example: searched table "ProduitTer" and referenced table "Produits" give
                // "Erreur SQL\r\nLa table ProduitTer n'est pas référencée dans la base SQL (table
                // Reference) avec la table Produits.\r\nSuppression impossible."
                szMessChaineSQLErreur = "Erreur SQL\r\n";
                szMessChaineSQLErreur = szMessChaineSQLErreur + "La table " + strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr;
                szMessChaineSQLErreur += " n'est pas référencée dans la base SQL (table Reference) avec la table ";
                szMessChaineSQLErreur += strChgtMisArg.strMaintSql.strRef.vszRefTableReference;
                szMessChaineSQLErreur += ".\r\n";
                szMessChaineSQLErreur += "Suppression impossible.";
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessChaineSQLErreur, "Suppression " + strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox);
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessChaineSQLErreur);
                }
            }

            // RstAdoRef is closed once, after either branch, so it is closed both when Reference
            // rows were found and when none were.
            RstAdoRef.Close();

            // A false result means either that a dependent row exists or that the Reference row is
            // missing. Callers cannot tell these apart from the return value, only from the
            // message.
            return bOkRechCodeInTableForSuppr;
        }

        /// <summary>
        /// Changes the product code interactively, after a Yes/No question whose default button is
        /// Yes. The old and new records are read by record number and must both exist and belong to
        /// the same category; otherwise the user is told nothing was changed.
        /// </summary>
        public void LancerChgtCodeProduitWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // The connection is always opened here. Unlike the rename and delete methods, this one
            // has no flags that let it share a connection opened by the caller.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The connection opened above is closed at the end even when the user answers No.
            bool bConfirmZZZ;
            string szQryConfirmZZZ = "Confirmez-vous le changement de code produit ? \r\n";
            // The question always uses a dialog, whatever bDialogBoxForSuppr holds, so this method
            // is only suited to interactive use.
            if (ClassesDAO.Library.bDialogMess(true, szQryConfirmZZZ, "Changement produit", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                bConfirmZZZ = true;
            }
            else
            {
                bConfirmZZZ = false;
            }

            if (bConfirmZZZ)
            {
                // The old product is read by record number into strPrdOld, strPteOld and
                // strPraOld. These structures then hold the old code used by the stored procedure.
                strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnreg = strChgtMisArg.strMaintSql.vlPrdNoEnregOld;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdOld,
                                        strChgtMisArg.strMaintSql.strPteOld, strChgtMisArg.strMaintSql.strPraOld))
                {
                    bConfirmZZZ = false;
                }

                // The new product is read even when the old one was not found, because bConfirmZZZ
                // is not tested between the two lookups. Both structures are therefore refreshed
                // on every confirmed run.
                strChgtMisArg.strMaintSql.strPrdNew.vlPrdNoEnreg = strChgtMisArg.strMaintSql.vlPrdNoEnregNew;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdNew,
                                        strChgtMisArg.strMaintSql.strPteNew, strChgtMisArg.strMaintSql.strPraNew))
                {
                    bConfirmZZZ = false;
                }

                if (bConfirmZZZ)
                {
                    // Null category numbers count as zero, so the old and new records match only
                    // when both have the same category or both have none.
                    if (ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.strPrdNew.vlPrdNoEnregCaf)
                            != ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnregCaf))
                    {
                        bConfirmZZZ = false;
                    }
                }

                if (bConfirmZZZ)
                {
                    // The category is read from the new product's category number; its code is the
                    // third argument of the stored procedure.
                    strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg = strChgtMisArg.strMaintSql.strPrdNew.vlPrdNoEnregCaf;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strCaf))
                    {
                        bConfirmZZZ = false;
                    }
                }

                if (bConfirmZZZ)
                {
                    string szQry;
                    // The procedure receives the old code, the new code and the category code, in
                    // that order. The category code comes from strCaf, which the category lookup
                    // just filled.
                    szQry = "EXECUTE procGICorrigerMinusMajusCodeProduit ";
                    // The old and new codes are each followed by a separator because of the true
                    // flag; the category is the last argument, so it passes false.
                    szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strPrdOld.vszPrdCodeProduit, true);
                    szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strPrdNew.vszPrdCodeProduit, true);
                    szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strCaf.vszCafCodeCategorie, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strChgtMisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
                else
                {
                    // The same message covers every failed lookup and a category mismatch, so the
                    // user is not told which check failed.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Problème dans la base SQL. Changement non réalisé", "Changement produit");
                }
            }

            // The close is outside the confirmation block, so it pairs with the open at the start
            // on every path.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Sends a message either to a dialog or to the error table. In the error table, the
        /// message is prefixed with the category label, the item label, an optional " / code", and,
        /// when bAffNewCodeArg is set, the new code.
        /// </summary>
        private void AddDataInTableErreurOrAffDialogBox(ref ConstantsTypes.StruChgtMis strChgtMisArg, string szMessArg, bool bAffNewCodeArg)
        {
            // In dialog mode only szMessArg is shown. The category, item and new-code prefix are
            // built only for error-table rows, so bAffNewCodeArg has no effect in dialog mode.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, "Sage Gestion Cabinet Experts");
            }
            else
            {
                // Worked example with hypothetical values: category "Activité", label "Saisie",
                // code "saisie", new code "saisie2", bAffNewCodeArg true and message "Code renommé
                // dans la base de données." give "Activité. Saisie / saisie.\r\nNouveau code :
                // saisie2.\r\nCode renommé dans la base de données."
                string szDebutMessErreur = ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox) + ". ";
                // The labels are read from strSupprOneData even though this helper is used for
                // renaming. A rename caller must fill them there to get a meaningful prefix.
                szDebutMessErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox);
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox)) > 0)
                {
                    szDebutMessErreur = szDebutMessErreur + " " + "/" + " ";
                    szDebutMessErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox);
                }
                szDebutMessErreur += ".\r\n";
                if (bAffNewCodeArg)
                {
                    szDebutMessErreur += "Nouveau code : ";
                    szDebutMessErreur = szDebutMessErreur + strChgtMisArg.strMaintSql.vszCodeProduitNew + ".\r\n";
                }
                szDebutMessErreur += szMessArg;

                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szDebutMessErreur);
            }
        }
        /// <summary>
        /// Renames a product code without any dialog questions. The steps run in order, and each
        /// one runs only if every earlier step succeeded. The outcome is written to
        /// bOkRenommerCodeProduit, and the caller chooses whether the connection is opened and
        /// closed here, so a batch can share one connection.
        /// </summary>
        public void LancerRenommerCodeProduitWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg, bool bOpenDatabaseArg, bool bCloseDatabaseArg)
        {
            string szQry;

            if (bOpenDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3,
                    ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            }

            // bLancerHarmoVehic is the only gate. Each block tests it and clears it on failure, so
            // once a step fails no later step runs, and only that step's messages are produced.
            bool bLancerHarmoVehic = true;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strMaintSql.vszCodeProduitNew))
            {
                // The new-code flag is false here because there is no new code to show.
                string szMessErreur = "Nouveau code non précisé.";
                AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, false);
                bLancerHarmoVehic = false;
            }

            if (bLancerHarmoVehic)
            {
                // The comparison ignores case, so a new code that differs from the old one only by
                // case is rejected as the same code.
                if (Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeProduitOld))
                        == Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeProduitNew)))
                {
                    string szMessErreur = "Le nouveau code est le même que l'ancien code.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, false);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The new code is accepted only if szCoderCodeWithLibelle returns it unchanged.
                if (ClassesDAO.Library.szCoderCodeWithLibelle(strChgtMisArg.strMaintSql.vszCodeProduitNew) != strChgtMisArg.strMaintSql.vszCodeProduitNew)
                {
                    string szMessErreur = "Le code produit ne peut avoir que des caractères alphanumériques.\r\n";
                    szMessErreur += "Il ne peut pas avoir des caractères accentués.";
                    // From this step on, messages pass true, so batch error rows include the
                    // rejected or applied new code.
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The category is looked up by its code; its record number then scopes both
                // product lookups below.
                strChgtMisArg.strMaintSql.strCaf.vszCafCodeCategorie = strChgtMisArg.strMaintSql.vszCodeCategorie;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strCaf))
                {
                    string szMessErreur = "Erreur SQL : recherche catégorie impossible. ";
                    szMessErreur = szMessErreur + "(" + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCategorie);
                    szMessErreur += ")";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The new product is searched by its code within the category's record number. A
                // product with the same code in another category does not block the rename.
                strChgtMisArg.strMaintSql.strPrdNew.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg;
                strChgtMisArg.strMaintSql.strPrdNew.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitNew;
                // Finding the new code already present in the same category is an error; here a
                // true result means failure.
                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdNew,
                                        strChgtMisArg.strMaintSql.strPteNew, strChgtMisArg.strMaintSql.strPraNew))
                {
                    string szMessErreur = "Ce nouveau code est déjà attribué à un autre produit.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The old code must exist in the same category, so a caller that gives the wrong
                // category code gets "L'ancien code produit n'appartient à aucun produit." rather
                // than a rename.
                strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg;
                strChgtMisArg.strMaintSql.strPrdOld.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitOld;

                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdOld,
                                        strChgtMisArg.strMaintSql.strPteOld, strChgtMisArg.strMaintSql.strPraOld))
                {
                    string szMessErreur = "L'ancien code produit n'appartient à aucun produit.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The fiscal-power check only applies to the PUISS_FISCALE_VEHIC category and
                // returns true for every other category. No dialog is shown because the message is
                // routed through AddDataInTableErreurOrAffDialogBox.
                if (!bTesterCodeAndLibelleProduitPuissanceFiscale(strChgtMisArg.strMaintSql.vszCodeCategorie, strChgtMisArg.strMaintSql.vszCodeProduitNew,
                    strChgtMisArg.strMaintSql.strPrdOld.vszPrdLibelleProduit, ConstantsTypes.EnumTesterPuissanceFiscale.Code, false))
                {
                    string szMessErreur = "Le code de la puissance fiscale ne peut avoir que des caractères numériques.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // The procedure gets the old code, the new code and the category code taken
                // directly from vszCodeCategorie, which holds the same value looked up into strCaf
                // above.
                szQry = "EXECUTE procGIChangerMinusMajusCodeProduit ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeProduitOld, true);
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeProduitNew, true);
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeCategorie, false);
                // The procedure result is not read here. Whether the rename happened is decided by
                // the two lookups that follow.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strChgtMisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                            CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }

            // Checks after the procedure that the old code is gone. Finding it again means the
            // rename did not take effect.
            if (bLancerHarmoVehic)
            {
                // The code and category are set again before the lookup because the earlier lookup
                // on strPrdOld may have written into the same structure. The search must use the
                // intended old code.
                strChgtMisArg.strMaintSql.strPrdOld.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg;
                strChgtMisArg.strMaintSql.strPrdOld.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitOld;

                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdOld,
                                        strChgtMisArg.strMaintSql.strPteOld, strChgtMisArg.strMaintSql.strPraOld))
                {
                    string szMessErreur = "Le changement de code n'est pas réalisé.\r\n";
                    szMessErreur += "L'ancien code existe toujours dans la base de données.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            // This lookup also refreshes strPrdNew from the database, and the label check below
            // relies on those refreshed values.
            if (bLancerHarmoVehic)
            {
                // The same reset applies to strPrdNew, which the duplicate check filled earlier.
                // Here a true lookup means success, the reverse of that earlier check.
                strChgtMisArg.strMaintSql.strPrdNew.vlPrdNoEnregCaf = strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg;
                strChgtMisArg.strMaintSql.strPrdNew.vszPrdCodeProduit = strChgtMisArg.strMaintSql.vszCodeProduitNew;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strPrdNew,
                                        strChgtMisArg.strMaintSql.strPteNew, strChgtMisArg.strMaintSql.strPraNew))
                {
                    string szMessErreur = "Erreur. Le nouveau code n'existe pas dans la base de données.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                    bLancerHarmoVehic = false;
                }
            }

            if (bLancerHarmoVehic)
            {
                // For fiscal power, the label must equal the code, so the label is overwritten
                // with the new code and the record is rewritten.
                if (strChgtMisArg.strMaintSql.vszCodeCategorie == "PUISS_FISCALE_VEHIC")
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strPrdNew.vszPrdLibelleProduit)
                            != ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strPrdNew.vszPrdCodeProduit))
                    {
                        string szMessErreur = "Le libellé de la puissance fiscale a été modifié pour ";
                        szMessErreur += "prendre la valeur du code.";
                        // This note is sent before the update runs. When the update fails, both
                        // this note and the failure message below are produced for the same
                        // product.
                        AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);

                        strChgtMisArg.strMaintSql.strPrdNew.vszPrdLibelleProduit = strChgtMisArg.strMaintSql.strPrdNew.vszPrdCodeProduit;
                        // A failed update clears the flag, so bOkRenommerCodeProduit reports
                        // failure even though the code itself was renamed.
                        bLancerHarmoVehic = ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strChgtMisArg.strArg, ref strChgtMisArg.strMaintSql.strPrdNew,
                                                ref strChgtMisArg.strMaintSql.strPteNew, ref strChgtMisArg.strMaintSql.strPraNew);
                        if (!bLancerHarmoVehic)
                        {
                            szMessErreur = "Erreur. Il n'a pas été possible d'affecter au libellé de la ";
                            szMessErreur += "puissance fiscale, le nouveau code.";
                            AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                        }
                    }
                }
            }

            if (bLancerHarmoVehic)
            {
                // The success note is only logged in batch mode; dialog mode shows nothing on
                // success.
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    string szMessErreur = "Code renommé dans la base de données.";
                    AddDataInTableErreurOrAffDialogBox(ref strChgtMisArg, szMessErreur, true);
                }
            }

            // The connection is closed before the result is stored. A caller that shares one
            // connection passes false here and closes it after the last rename.
            if (bCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
            // The result is only written at the end, so a caller must read bOkRenommerCodeProduit
            // after the call. The value left by an earlier call is overwritten on every path.
            strChgtMisArg.strMaintSql.bOkRenommerCodeProduit = bLancerHarmoVehic;
        }

        /// <summary>
        /// When no dialog is shown, this always returns true. In dialog mode, the default button is
        /// No, so pressing Enter cancels the deletion.
        /// </summary>
        public bool bConfirmationSuppressionProduit(ref ConstantsTypes.StruChgtMis strChgtMisArg, bool bDerniereConfirmationArg, bool bOneProductArg)
        {
            bool bResultConfirmation;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                // Worked example: with both flags true, the text is "Dernier message de
                // confirmation.\r\nConfirmez-vous la suppression du produit ? \r\n<label>
                // (<code>)", taken from strPrdSuppr.
                string szQryConfirmZZZ = "";
                if (bDerniereConfirmationArg)
                {
                    szQryConfirmZZZ += ("Dernier message de confirmation.\r\n");
                }

                // With bOneProductArg false, the plural question names no product. Every call in
                // this class passes true.
                if (bOneProductArg)
                {
                    szQryConfirmZZZ += "Confirmez-vous la suppression du produit ? \r\n";
                    szQryConfirmZZZ += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdLibelleProduit);
                    // The code is appended without szNullVide, unlike the label.
                    szQryConfirmZZZ = szQryConfirmZZZ + " (" + strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit  + ")";
                }
                else
                {
                    szQryConfirmZZZ += "Confirmez-vous la suppression des produits ? \r\n";
                }
                // The dialog answer is the whole result, so declining at either confirmation stops
                // the deletion without any further message.
                if (ClassesDAO.Library.bDialogMess(true, szQryConfirmZZZ, "Suppression produit", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bResultConfirmation = true;
                }
                else
                {
                    bResultConfirmation = false;
                }
            }
            else
            {
                // In batch mode no question is asked and the deletion always proceeds.
                bResultConfirmation = true;
            }

            return bResultConfirmation;
        }

        /// <summary>
        /// Deletes one product that has already passed the dependency checks. On entry, bOkSupprPrd
        /// is expected to be true. A product flagged as created automatically is refused, then a
        /// final confirmation is asked, and after the procedure the record is read again to verify
        /// that it was removed.
        /// </summary>
        private void SupprimerOneProduit(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            string szQry, szDebutMessErreur;

            // Local structures are used so that the re-reads below do not overwrite the caller's
            // strPrdSuppr, strPteSuppr and strPraSuppr. Messages keep using the caller's label and
            // code.
            BillingDAO.Tables.TableProduits TableProduitsZZZ = new Tables.TableProduits();
            BillingDAO.Tables.TableProduitTer TableProduitTerZZZ = new Tables.TableProduitTer();
            BillingDAO.Tables.TableProduitAutre TableProduitAutreZZZ = new Tables.TableProduitAutre();
            // The record number comes from vlPrdNoEnregSuppr, the same number the caller used for
            // its own lookup.
            TableProduitsZZZ.vlPrdNoEnreg = strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr;


            // The product is read again by record number into local structures, so the flag comes
            // from the database and not from the caller's copy.
            if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strChgtMisArg.strArg, TableProduitsZZZ,
                                    TableProduitTerZZZ, TableProduitAutreZZZ))
            {
                // If the re-read itself fails, this block is skipped without a message and
                // bOkSupprPrd stays as the caller left it, so the flow goes on to the final
                // confirmation.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(TableProduitTerZZZ.viPteProduitCreeAutomatiquement))
                {
                    strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                    szDebutMessErreur = "Ce produit a été créé par l'application.\r\n";
                    szDebutMessErreur = szDebutMessErreur + "Le produit : " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdLibelleProduit);
                    szDebutMessErreur = szDebutMessErreur + " (" + strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit + ") \r\n";
                    szDebutMessErreur += "ne peut être supprimé.";
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szDebutMessErreur, "Suppression produit");
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szDebutMessErreur);
                    }
                }
            }

            // This is the final confirmation, marked by the true first flag. In batch mode it
            // returns true without asking.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bConfirmationSuppressionProduit(ref strChgtMisArg, true, true);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                szQry = "EXECUTE procGISupprimerOneProduit ";
                // The user id is passed first, so the procedure's arguments are the user, the
                // product code and then the category code.
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit, true);
                // The category code comes from strCaf, which
                // LancerSuppressionOneProduitWithStruChgtMis filled from the product's category
                // number. strCaf must still hold that category when this runs.
                szQry += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.strCaf.vszCafCodeCategorie, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strChgtMisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                            CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }

            // This block runs only when the procedure was executed, because both declining and the
            // automatic-product refusal leave bOkSupprPrd false.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // If the record can still be read by its number after the procedure, the deletion
                // is reported as failed and bOkSupprPrd is reset.
                TableProduitsZZZ.vlPrdNoEnreg = strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr;
                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strChgtMisArg.strArg, TableProduitsZZZ,
                                        TableProduitTerZZZ, TableProduitAutreZZZ))
                {
                    szDebutMessErreur = "Erreur lors de la suppression.\r\n";
                    szDebutMessErreur += "Le produit ";
                    szDebutMessErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdLibelleProduit);
                    szDebutMessErreur = szDebutMessErreur + " (" + strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit + ") ";
                    // The line break is added only for dialogs, so an error-table entry stays on
                    // one line.
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        szDebutMessErreur += "\r\n";
                    }
                    szDebutMessErreur += "existe toujours dans la base de données.";
                    strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                }
                else
                {
                    // Success is reported in both modes: a dialog in interactive runs, and a row
                    // in the error table in batch runs.
                    szDebutMessErreur = "Le produit : ";
                    szDebutMessErreur += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdLibelleProduit);
                    szDebutMessErreur = szDebutMessErreur + " (" + strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit + ") ";
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        szDebutMessErreur += "\r\n";
                    }
                    szDebutMessErreur += "a été supprimé dans la base de données.";
                }
                // One message is sent for either outcome. The text built above already depends on
                // bDialogBoxForSuppr only for the line break.
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szDebutMessErreur, "Suppression produit");
                }
                else
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szDebutMessErreur);
                }
            }
        }

        /// <summary>
        /// Clears the detail text, so the next bRechCodeInTableForSupprCode message has no
        /// parenthesised detail after the table name.
        /// </summary>
        public void SetDetailForTableRechSupprToNullWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "";
        }

        /// <summary>
        /// Clears the excluded link column, so the next Reference query has no
        /// refFieldTableReferencee &lt;&gt; condition and every synchronised link is searched.
        /// </summary>
        public void SetFieldNoRechSupprToNullWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            strChgtMisArg.strMaintSql.strSupprOneData.szFieldNoRechSuppr = "";
        }

        /// <summary>
        /// Checks each dependent table in turn and stops at the first one that holds the product.
        /// strSupprOneData is shared, so each step sets or resets szFieldNoRechSuppr and
        /// szDetailForTableRechSuppr before its check. A value left over from the previous table
        /// would otherwise change the query or the message. Steps that do not reset these fields
        /// inherit whatever the previous step left, so reordering the steps can change what is
        /// searched.
        /// </summary>
        private void TesteProduitExisteInTablesBeforeSuppression(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // On entry bOkSupprPrd is true, because the caller only calls this after the product
            // and category lookups and the first confirmation succeeded. Each later block runs
            // only while no earlier table held the product.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "AlertesNonPlanifiees";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "BudgetsActivites";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_Activity";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_Contact";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_ContactRole";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Collaborateurs";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CollaborateurVerrou";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DossierQuatre";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "FluxEdiEntete";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "FluxEdiStatus";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "FluxEdiObligLegale";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // The detail text only appears in the message; szFieldNoRechSuppr keeps the value from
            // the previous step.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "HistoCollaborateur";
                strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "Données historiques du collaborateur";
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // szFieldNoRechSuppr still holds the empty value cleared at FluxEdiObligLegale,
                // because neither this step nor the HistoCollaborateur step sets it.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "HistoPuissFiscaleVehic";
                strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "Données historiques de la puissance fiscale";
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // The detail set here replaces the previous one, so each history table's message
                // carries only its own description.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "HistoQualification";
                strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "Données historiques de la qualification";
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // Both shared fields are cleared again, so the history detail texts stop at this
                // step.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ImportDataAppliCoala";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "JournalRetrait";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesActivitesPrevues";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesBudgetActivite";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "MissionsActivitesPrevues";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ObligationLegale";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaRoleContactLigneBulletin";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlageTpsCalendCollNoTrav";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlageTpsCalendrierNoTrav";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PlageTpsSemLigNoTrav";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Production";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // ProduitTer holds the product's own extension row. Excluding pteNoEnregPrd keeps that
            // row from blocking its own product.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProduitTer";
                strChgtMisArg.strMaintSql.strSupprOneData.szFieldNoRechSuppr = "pteNoEnregPrd";
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // szFieldNoRechSuppr still holds "pteNoEnregPrd" from the ProduitTer step, so the
            // Reference query for SiteGeoDossier also excludes a link column of that name.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "SiteGeoDossier";
                strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "Distance kilométrique pour chaque site";
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // Both fields are cleared here, which ends the pteNoEnregPrd exclusion carried
                // over from ProduitTer.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "SupprDataAppliCoala";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "TachesCollaborateurs";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // Each table in this list also needs a synchronised Reference row linking it to
            // Produits. Without one, bRechCodeInTableForSupprCode reports the missing reference
            // and blocks every product deletion at that step.
            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategorieComptable";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableDimTrav";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableTemps";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DetailCategComptable";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "QualitatCategComptable";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PackLMTempsDetail";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisDateLM";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMDimTrav";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMRemises";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLM";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "QualitatDevisLM";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProduitCategComptable";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // After this last step, a true bOkSupprPrd means that no listed table holds the
                // product, and the caller then proceeds to SupprimerOneProduit.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisFiliereEtatDevis";
                SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
        }

        /// <summary>
        /// Deletes one family by record number, but only if the family exists and no product in
        /// Produits still points to it. Messages go to a dialog or to the error table, depending on
        /// bDialogBoxForSuppr.
        /// </summary>
        public void LancerSuppressionFamilleWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg, bool bOpenDatabaseArg, bool bCloseDatabaseArg)
        {
            string szQry, szMessErreur;
            // The recordset is used only for the count query and is closed in the same block that
            // opens it.
            ADODB.Recordset RstAdoFamXXX = new ADODB.RecordsetClass();

            if (bOpenDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3,
                    ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            }

            // The flag is reset here, so any result left in the structure from earlier is ignored.
            strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam = true;
            // The family is read into strFamSuppr by record number. Its code field then supplies
            // the batch messages below.
            strChgtMisArg.strMaintSql.strSupprOneData.strFamSuppr.vlFamNoEnreg = strChgtMisArg.strMaintSql.strSupprOneData.vlFamNoEnregSuppr;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strSupprOneData.strFamSuppr))
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam = false;
            }

            if (!strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam)
            {
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Cette famille n'existe pas", "Sage Gestion Cabinet Experts");
                }
                else
                {
                    szMessErreur = "La famille ayant le numéro d'enregistrement ";
                    // Worked example: record number 12 gives "La famille ayant le numéro
                    // d'enregistrement 12 n'existe pas dans la base de données.\r\nSuppression
                    // impossible."
                    szMessErreur += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strSupprOneData.vlFamNoEnregSuppr, false);
                    szMessErreur += " n'existe pas dans la base de données.\r\n";
                    szMessErreur += "Suppression impossible.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                }
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam)
            {
                // Worked example: record number 12 gives "Select Count(*) As Nbre0001 From
                // Produits  Where prdNoEnregFam = 12". Only Produits is checked for families,
                // unlike the many tables checked for products.
                szQry = "Select Count(*) As Nbre0001 From Produits ";
                szQry += " " + "Where" + " " + "prdNoEnregFam = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strSupprOneData.vlFamNoEnregSuppr, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstAdoFamXXX, szQry, strChgtMisArg.strArg);

                // When the count query returns no row, the flag stays true and the family can be
                // deleted.
                if (RstAdoFamXXX.RecordCount > 0)
                {
                    RstAdoFamXXX.MoveFirst();
                    // A null count is read as zero, so the deletion is then allowed.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(RstAdoFamXXX, "Nbre0001")) > 0)
                    {
                        strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam = false;
                    }
                }
                RstAdoFamXXX.Close();

                if (!strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam)
                {
                    if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                    {
                        szMessErreur = "Suppression de la famille impossible : au moins un produit appartient à cette famille";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Sage Gestion Cabinet Experts");
                    }
                    else
                    {
                        szMessErreur = "Famille '" + strChgtMisArg.strMaintSql.strSupprOneData.strFamSuppr.vszFamCodeFamille;
                        szMessErreur += "'. Au moins un produit appartient à cette famille : suppression impossible.";
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                    }
                }
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprFam)
            {
                // The family is removed with a direct Delete, not a stored procedure. Unlike
                // product deletion, it is not read back afterwards.
                szQry = "Delete From Famille Where famNoEnreg = ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strSupprOneData.vlFamNoEnregSuppr, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strChgtMisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                            CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                // In batch mode, the successful deletion is also written to the error table as a
                // log line.
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    // Worked example: family code "CONS" gives "La famille 'CONS' a été
                    // supprimée."
                    szMessErreur = "La famille '" + strChgtMisArg.strMaintSql.strSupprOneData.strFamSuppr.vszFamCodeFamille;
                    szMessErreur += "' a été supprimée.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                }
            }

            // The close depends only on the caller's flag, so it happens whether or not the family
            // was deleted.
            if (bCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Deletes one product: it reads the product and its category, asks for a first
        /// confirmation, checks every dependent table, and then deletes the product with a final
        /// confirmation. A product or category that cannot be read gives the "does not exist"
        /// message.
        /// </summary>
        public void LancerSuppressionOneProduitWithStruChgtMis(ref ConstantsTypes.StruChgtMis strChgtMisArg, bool bOpenDatabaseArg, bool bCloseDatabaseArg)
        {
            if (bOpenDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3,
                    ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            }

            // The flag is reset to true, so a result left by an earlier call does not block this
            // one.
            strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = true;
            // The product is read into strPrdSuppr, strPteSuppr and strPraSuppr. These provide the
            // label and code for every later message and for the stored procedure.
            strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vlPrdNoEnreg = strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr;
            if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr,
                                    strChgtMisArg.strMaintSql.strSupprOneData.strPteSuppr, strChgtMisArg.strMaintSql.strSupprOneData.strPraSuppr))
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // The category is read from the product's category number into strCaf. Its label
                // feeds the messages and its code feeds the deletion procedure.
                strChgtMisArg.strMaintSql.strCaf.vlCafNoEnreg = strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vlPrdNoEnregCaf;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strCaf))
                {
                    strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                }
            }

            if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
            {
                // This is the first confirmation, without the final-message prefix. If the user
                // declines, nothing else runs and no message is produced.
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = bConfirmationSuppressionProduit(ref strChgtMisArg, false, true);

                if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
                {
                    // Clearing the code makes the dependency queries filter on prdNoEnreg with the
                    // record number.
                    strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = null;
                    strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr;
                    strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "prdNoEnreg";
                    // Only the referenced table name is set here. The other strRef fields are
                    // loaded from each Reference row inside bRechCodeInTableForSupprCode.
                    strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "Produits";
                    // These labels feed the messages written by bRechCodeInTableForSupprCode.
                    strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = strChgtMisArg.strMaintSql.strCaf.vszCafLibelleCategorie;
                    strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdLibelleProduit;
                    strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.strSupprOneData.strPrdSuppr.vszPrdCodeProduit;
                    TesteProduitExisteInTablesBeforeSuppression(ref strChgtMisArg);
                }

                if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
                {
                    // SupprimerOneProduit expects bOkSupprPrd true and strCaf and strPrdSuppr
                    // filled by the steps above.
                    SupprimerOneProduit(ref strChgtMisArg);
                }
            }
            else
            {
                // This branch is reached when either the product or its category could not be
                // read. Both cases give the same "does not exist" message.
                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Ce produit n'existe pas", "Suppression produit");
                }
                else
                {
                    // Worked example: record number 42 gives "Le produit ayant le numéro
                    // d'enregistrement 42 n'existe pas dans la base de données.\r\nSuppression
                    // impossible."
                    string szMessErreur = "Le produit ayant le numéro d'enregistrement ";
                    szMessErreur += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr, false);
                    szMessErreur += " n'existe pas dans la base de données.\r\n";
                    szMessErreur += "Suppression impossible.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                }
            }

            if (bCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Refills the category and product tables through stored procedures, in a fixed order.
        /// Categories come first, because the product procedures that follow run after them. The
        /// connection is closed before each obligation synchronisation and reopened afterwards; the
        /// first one runs between the two groups of procedures and the second one runs last.
        /// </summary>
        public void LancerRealimenterTableProduitsAndCategorieFamille(ref ConstantsTypes.StruArg strArgArg)
        {
            string szQry;
            // The two ArgumentsDAO calls here and CacherFenFrmMain01 at the end bracket the whole
            // refill.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Réalimenter les activités et frais et débours");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The first procedures take no arguments, so the query text is only the EXECUTE
            // command and the procedure name.
            szQry = "EXECUTE procGIAjouterAllEnregInCategorieFamille";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIMajAllProduitsInTableProduits";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjouterProduitsForfTypePer";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjouterProduitsPuissanceFiscaleVehicule";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjoutMotifsAbsenceInProduits";
            // The user id is passed with the true flag because the integer from the next line
            // follows it as the second argument.
            szQry += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            // The second argument is the integer form of false.
            szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // SynchroObligations03 receives strArgArg by reference, so any change it makes to the
            // structure is seen by the reopen that follows.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            ClassesDAO.SynchroObligations03.LancerSynchroObligationsPaysDevisesDpts(ref strArgArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The second group runs on a fresh connection opened just above. Its order is fixed
            // like the first group's.
            szQry = "EXECUTE procGIAddEnregPredefinisInPeriodicite";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjouterFamillesMarket";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjouterFamillesRisques";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szQry = "EXECUTE procGIAjouterUpdateSemainesTypeCalendrier";
            // The user id is the only argument, so it is passed with the false flag.
            szQry += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The connection is closed before the second synchronisation, so no connection opened
            // by this method remains open when it returns.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            ClassesDAO.SynchroObligations02.LancerSynchroObligationsProduitsLM(ref strArgArg, null);

            ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// Returns true for any category other than PUISS_FISCALE_VEHIC. For that category, the
        /// checked fields must pass bChaineWithOnlyCaracterAlphaNum; the dialog is shown only if
        /// bDialogMessArg is set.
        /// </summary>
        public bool bTesterCodeAndLibelleProduitPuissanceFiscale(string szCodeCategorieArg, string szCodeProduitArg, string szLibelleProduitArg, 
                ConstantsTypes.EnumTesterPuissanceFiscale enumTesterPuissanceFiscaleArg, bool bDialogMessArg)
        {
            bool bResultZZZ;
            string szMessWarning;

            // The result starts true, so any category other than PUISS_FISCALE_VEHIC passes
            // without a check, as does an enum value not handled by the switch.
            bResultZZZ = true;
            if (szCodeCategorieArg == "PUISS_FISCALE_VEHIC")
            {
                switch (enumTesterPuissanceFiscaleArg)
                {
                    case ConstantsTypes.EnumTesterPuissanceFiscale.Code:
                        if (!ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(szCodeProduitArg, false))
                        {
                            szMessWarning = "Le code de la puissance fiscale ne peut avoir que des caractères numériques.";
                            // bDialogMessArg is passed as the first argument of DialogMess. The
                            // rename passes false and routes its own message instead, while
                            // product creation passes true.
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessWarning, "Sage Gestion Cabinet Experts");
                            bResultZZZ = false;
                        }
                        break;

                    case ConstantsTypes.EnumTesterPuissanceFiscale.Libelle:
                        if (!ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(szLibelleProduitArg, false))
                        {
                            szMessWarning = "Le libellé de la puissance fiscale ne peut avoir que des caractères numériques.";
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessWarning, "Sage Gestion Cabinet Experts");
                            bResultZZZ = false;
                        }
                        break;
                    case ConstantsTypes.EnumTesterPuissanceFiscale.LibelleAndCode:
                        // In this mode a failure of either the code or the label gives one
                        // combined message and one false result.
                        if (!ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(szCodeProduitArg, false) || !ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(szLibelleProduitArg, false))
                        {
                            szMessWarning = "Le code et le libellé de la puissance fiscale ne peuvent avoir que des caractères numériques.";
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessWarning, "Sage Gestion Cabinet Experts");
                            bResultZZZ = false;
                        }
                        break;
                }
            }

            return bResultZZZ;
        }

        /// <summary>
        /// Creates a product from the form input and returns true on success. The category must
        /// exist, the label must not be empty, any code typed must survive szCoderCodeWithLibelle
        /// unchanged, and the code must be new in that category. The connection is always closed
        /// before returning.
        /// </summary>
        public bool bLancerProduitGestionCodeProduitWithStruAjoutProduit(ref ConstantsTypes.StruAjoutProduit strAjoutProduitArg)
        {
            // The period-end date is computed before the connection opens. It is only used for the
            // history lookup when entity data is requested.
            DateTime? dtDePeriodeFinCoala = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strAjoutProduitArg.strArg.strArgConst);
            // bResultZZZ gates each region below. Once it is false, the later regions are skipped,
            // but the close at the end still runs.
            bool bResultZZZ = true;
            #region Ouverture de la base de données

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strAjoutProduitArg.strArg, 3,
                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            #endregion

            #region Lecture de la catégorie du produit

            if (bResultZZZ)
            {
                // The category is looked up by the code typed in the form. strCaf then supplies
                // the record number and GUID used by every later step.
                strAjoutProduitArg.strCaf.vszCafCodeCategorie = strAjoutProduitArg.szCodeCategorieProduitFrm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strAjoutProduitArg.strArg, strAjoutProduitArg.strCaf))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Erreur SQL : recherche catégorie impossible.", "Sage Gestion Cabinet Experts");
                    bResultZZZ = false;
                }
            }

            #endregion

            #region Tester la saisie du code et du libellé

            if (bResultZZZ)
            {
                // Only the label is mandatory at this point. An empty code is allowed because a
                // code is derived from the label further down.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutProduitArg.szLibelleProduit)) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Libellé non précisé.", "Sage Gestion Cabinet Experts");
                    bResultZZZ = false;
                }
            }

            if (bResultZZZ)
            {
                // A typed code is checked only when it is non-empty. A derived code comes from
                // szCoderCodeWithLibelle itself and is not put through this check.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutProduitArg.szCodeProduit)) > 0)
                {
                    if (ClassesDAO.Library.szCoderCodeWithLibelle(strAjoutProduitArg.szCodeProduit) != strAjoutProduitArg.szCodeProduit)
                    {
                        string szQry;
                        szQry = "Le code produit ne peut avoir que des caractères alphanumériques.\r\n";
                        szQry += "Il ne peut pas avoir des caractères accentués.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szQry, "Sage Gestion Cabinet Experts");
                        bResultZZZ = false;
                    }
                }
            }

            #endregion

            #region Mise à jour du code produit

            if (bResultZZZ)
            {
                strAjoutProduitArg.strFam.vszFamCodeFamille = strAjoutProduitArg.szCodeFamilleProduitFrm;
                strAjoutProduitArg.strFam.vlFamNoEnregCaf = strAjoutProduitArg.strCaf.vlCafNoEnreg;
                // The result of the family lookup is not checked; whatever strFam holds afterwards
                // supplies the family fields below.
                ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithCode(strAjoutProduitArg.strArg, strAjoutProduitArg.strFam);

                // An empty code is derived from the full label and lowercased; the label is only
                // cut to 100 characters after this step.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutProduitArg.szCodeProduit)) == 0)
                {
                    strAjoutProduitArg.szCodeProduit = Microsoft.VisualBasic.Strings.LCase(ClassesDAO.Library.szCoderCodeWithLibelle(strAjoutProduitArg.szLibelleProduit));
                }
                strAjoutProduitArg.szLibelleProduit = Microsoft.VisualBasic.Strings.Left(strAjoutProduitArg.szLibelleProduit, 100);


                // For fiscal power, the code, derived or typed, must equal the label after
                // truncation, and the comparison is case-sensitive.
                if (strAjoutProduitArg.szCodeCategorieProduitFrm == "PUISS_FISCALE_VEHIC")
                {
                    // Worked example: a 120-character label with an empty code gives a code
                    // derived from all 120 characters, while the label is cut to 100. For fiscal
                    // power, the two must then still be equal, or creation stops here.
                    if (ClassesDAO.CopyLibrary.szNullVide(strAjoutProduitArg.szCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(strAjoutProduitArg.szLibelleProduit))
                    {
                        string szQry;
                        szQry = "Le code et le libellé de la puissance fiscale doivent avoir la même valeur/contenu.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szQry, "Sage Gestion Cabinet Experts");
                        bResultZZZ = false;
                    }
                }
            }

            if (bResultZZZ)
            {
                // This check runs for every category but only tests fiscal-power products. It
                // checks both code and label and shows its dialog.
                bResultZZZ = bTesterCodeAndLibelleProduitPuissanceFiscale(strAjoutProduitArg.szCodeCategorieProduitFrm, strAjoutProduitArg.szCodeProduit, strAjoutProduitArg.szLibelleProduit, 
                                ConstantsTypes.EnumTesterPuissanceFiscale.LibelleAndCode, true);
            }

            #endregion

            #region Tester la clé primaire

            if (bResultZZZ)
            {
                // The duplicate test uses the final code, typed or derived, within the category's
                // record number, so the same code may exist in another category.
                strAjoutProduitArg.strPrdNew.vszPrdCodeProduit = strAjoutProduitArg.szCodeProduit;
                strAjoutProduitArg.strPrdNew.vlPrdNoEnregCaf = strAjoutProduitArg.strCaf.vlCafNoEnreg;
                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strAjoutProduitArg.strArg,
                            strAjoutProduitArg.strPrdNew, strAjoutProduitArg.strPteNew, strAjoutProduitArg.strPraNew))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Ce produit existe déjà.", "Sage Gestion Cabinet Experts");
                    bResultZZZ = false;
                }
            }

            #endregion

            #region Mise à jour produit + création de produitTer

            if (bResultZZZ)
            {
                // The history record is cleared first, so when no entity data is used the VAT rate
                // below comes from an empty record.
                RazStructTables.RazStruTableHistoDossier(strAjoutProduitArg.strHdo);
                // The file and history lookups run only when entity data is requested, and their
                // results are not tested. The history structure stays cleared when they find
                // nothing.
                if (strAjoutProduitArg.bVpfDatasForEntiteFrm)
                {
                    strAjoutProduitArg.strDos.vszDosCodeDossier = strAjoutProduitArg.szCodeDossierFrm;
                    ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strAjoutProduitArg.strArg, strAjoutProduitArg.strDos);
                    ClassesDAO.RechEnregTables.bRechEnregHistoDossierWithOneDate(strAjoutProduitArg.strArg, strAjoutProduitArg.strHdo, strAjoutProduitArg.strDos, dtDePeriodeFinCoala);
                }

                // The product record is built from the checked code, the label cut to 100
                // characters, and the category and family record numbers and GUIDs.
                strAjoutProduitArg.strPrdNew.vszPrdCodeProduit = strAjoutProduitArg.szCodeProduit;
                strAjoutProduitArg.strPrdNew.vszPrdLibelleProduit = strAjoutProduitArg.szLibelleProduit;
                strAjoutProduitArg.strPrdNew.vlPrdNoEnregCaf = strAjoutProduitArg.strCaf.vlCafNoEnreg;
                strAjoutProduitArg.strPrdNew.vszPrdRefGuidCaf = strAjoutProduitArg.strCaf.vszCafGuid;
                strAjoutProduitArg.strPrdNew.vlPrdNoEnregFam = strAjoutProduitArg.strFam.vlFamNoEnreg;
                strAjoutProduitArg.strPrdNew.vszPrdRefGuidFam = strAjoutProduitArg.strFam.vszFamGuid;
                // Fixed defaults for a new product: the three lock and billing flags are false and
                // the external-type flag is true, whatever the category.
                strAjoutProduitArg.strPrdNew.viPrdNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strAjoutProduitArg.strPrdNew.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strAjoutProduitArg.strPrdNew.viPrdTypeExterne = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                strAjoutProduitArg.strPrdNew.viPrdVerrouilleEspaceExpert = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                // The colour and the auxiliary-account flag are copied from strFam, which comes
                // from the unchecked family lookup above.
                strAjoutProduitArg.strPrdNew.vlPrdCouleurProduit = strAjoutProduitArg.strFam.vlFamCouleurProduit;
                strAjoutProduitArg.strPrdNew.viPrdFDAvecCompteAuxiliaire = strAjoutProduitArg.strFam.viFamFDAvecCompteAuxiliaire;
                // The VAT rate is the normal rate of the file's history record at the period-end
                // date computed at the start.
                strAjoutProduitArg.strPrdNew.vlfPrdTauxTva = strAjoutProduitArg.strHdo.vlfHdoTauxTVANormal;
                // A new GUID is created for each product, so two creations with the same code in
                // different categories still get distinct GUIDs.
                strAjoutProduitArg.strPrdNew.vszPrdGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);

                // The category code sets the quotation and engagement-letter defaults. Categories
                // not listed keep whatever strPteNew already holds.
                switch (strAjoutProduitArg.szCodeCategorieProduitFrm)
                {
                    // Every listed case sets viPrdLettreDeMission. TP and FD set it false, and all
                    // the other listed categories set it true.
                    case "TP":
                    case "FD":
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        break;
                    // PACKNAM, RC and RF also set the standard engagement-letter count to 1. RC
                    // and RF alone add the assignment to all quotation missions.
                    case "PACKNAM":
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.vlfPteNombreStandardLettreMission = 1;
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        break;
                    case "RC":
                    case "RF":
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllMissionsDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.vlfPteNombreStandardLettreMission = 1;
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        break;
                    // ECRITURENAM and FACTURENAM set the same fields. They turn the
                    // mission-prestation flags off and the automatic-add and work-dimension flags
                    // on.
                    case "ECRITURENAM":
                        strAjoutProduitArg.strPteNew.viPteAjoutAutomPrestationOnModeleDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strAjoutProduitArg.strPteNew.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strAjoutProduitArg.strPteNew.viPtePrestationVisibleInDimTravailDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        break;
                    case "FACTURENAM":
                        strAjoutProduitArg.strPteNew.viPteAjoutAutomPrestationOnModeleDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPteNew.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strAjoutProduitArg.strPteNew.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strAjoutProduitArg.strPteNew.viPtePrestationVisibleInDimTravailDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        break;
                    case "QUALITATIFNAM":
                        strAjoutProduitArg.strPteNew.viPteAffectationToAllModelesDevis = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strAjoutProduitArg.strPrdNew.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        break;
                }
                // The insert receives strCaf and strFam as well as the three product structures,
                // so the category and family data filled above go with it.
                bResultZZZ = ReecritAjoutEnreg01.bAddRechEnregInTableProduits(ref strAjoutProduitArg.strArg, ref strAjoutProduitArg.strPrdNew,
                                        ref strAjoutProduitArg.strPteNew, ref strAjoutProduitArg.strPraNew, ref strAjoutProduitArg.strCaf, ref strAjoutProduitArg.strFam);
                if (!bResultZZZ)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Erreur insertion SQL.", "Sage Gestion Cabinet Experts");
                }
            }

            #endregion

            #region Fermeture de la base de données

            // This close is reached on every path, because the method has no early return, so the
            // open at the start is always paired.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strAjoutProduitArg.strArg.strTbaSql);
            #endregion

            // True only when every region succeeded and the insert reported success.
            return bResultZZZ;
        }

    } // End public class Produits01
} // End namespace BillingDAO
