using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.DevisWord
{
    /// <summary>
    /// Lists the bookmarks of a Word template or of the product catalogue into
    /// TempDevisDocumentFiliere under the id "SIGNETS_TEST", then shows them in a report or exports
    /// them to Excel.
    /// </summary>
    public class DevisWord05
    {
        // Déclaration de variables globales.
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public DevisWord05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Procedure DevisWord05_ExportExcelEtatListeSignets().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void ExportExcelEtatListeSignets(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            StruFiltrePrcp01 strFiltrePrcp01Sql;
			// The filter is reset twice, by Initialize and by RazStruFiltreFrmPrincip01, before
			// the export fields are filled in.
			strFiltrePrcp01Sql = new StruFiltrePrcp01();
            var objAppliFiltrePrcp01 = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			strFiltrePrcp01Sql.Initialize();
			objAppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Sql);

            // Used as the target file name; it has no folder and no extension.
            string szPathFileNameXls = "Liste des signets";

            // The fields are read from viewTempDevisDocumentFiliere01, which joins the temp table
            // to product data.
            string szListeFields = "tddCodeProduit, tddDefCommentaire, prdLibelleProduit, pteCommentaire, ";
            szListeFields += "pteEmplacementSignetNam, pteSignetNameOldAttributLettreMissionOld";

            strFiltrePrcp01Sql.strFiltreExportXls.vszExportXlsListeFieldsSql = szListeFields;
            // Restricted to this user's "SIGNETS_TEST" rows, the same filter used when the rows
            // were written.
            strFiltrePrcp01Sql.strFiltreExportXls.vszExportXlsClauseWhereSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, null, "SIGNETS_TEST", false);
            strFiltrePrcp01Sql.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFiltrePrcp01Sql.strFiltreExportXls.vszExportXlsTableNameSql = "viewTempDevisDocumentFiliere01";

            strFiltrePrcp01Sql.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXls;

            // Instanciations diverses.
            var AttacherTable01 = new Others.AttacherTable01(this.ArgumentsDAO, this.ClassesDAO);

            // Export automatique vers Excel, en création...
            AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strDatasDevisWordArg.strArg, strFiltrePrcp01Sql);
        }

        /// <summary>
        /// Procedure DevisWord05_EditeSignetsVersEtatOrExcel().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void EditeSignetsVersEtatOrExcel(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            bool bListeSignetsVersEtatOrExcelOk = false;
            // szMessage01 is declared but never assigned.
            string szMessage01, szMessage02;
            string szTitreWindowsForm = "Liste des Signets - ";
            szMessage02 = "Document Word - Lettre de mission";

            // Déclaration de variables locales.
            string szNameFileRdlcWithExtension = "RptSignetsNam01.rdlc";

            // Sélection du rapport en fonction du type d'édition des signets.
            switch (strDatasDevisWordArg.iTypeEditionSignetsDocWord)
            {
                // Types 1 to 4 open a report and type 5 exports to Excel; any other value does
                // nothing at all.
                case 1: // Edition des signets sur une lettre de mission pour une ouverture pour un nouveau client.
                    {
                        bListeSignetsVersEtatOrExcelOk = true;

                        szTitreWindowsForm += szMessage02;
                        break;
                    }
                // Same report and title as type 1.
                case 2: // Edition des signets sur une lettre de mission pour un client existant.
                    {
                        bListeSignetsVersEtatOrExcelOk = true;

                        szTitreWindowsForm += szMessage02;
                        break;
                    }
                // Only this type uses the second report layout, RptSignetsNam02.
                case 3: // Edition des signets sur une préimprimé Safe Sepa pour un client existant.
                    {
                        bListeSignetsVersEtatOrExcelOk = true;

                        szTitreWindowsForm += szMessage02;
                        szNameFileRdlcWithExtension = "RptSignetsNam02.rdlc";
                        break;
                    }
                // This type uses RptSignetsNam01 but has its own window title.
                case 4: // Edition des signets sur un mandat Sepa.
                    {
                        bListeSignetsVersEtatOrExcelOk = true;
                        szTitreWindowsForm += "Mandat SEPA";
                        break;
                    }
                // The Excel export leaves bListeSignetsVersEtatOrExcelOk false, so no report is
                // opened as well.
                case 5: // Export de la liste des signets vers Excel.
                    {
                        ExportExcelEtatListeSignets(ref strDatasDevisWordArg);
                        break;
                    }
            }
            // The report title is the window title built in the switch, for example "Liste des
            // Signets - Mandat SEPA".
            if (bListeSignetsVersEtatOrExcelOk == true)
            {
                // Instanciations diverses.
                var ClsReportViewer01 = new Libraries.ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO)
                {
                    // Initialisations avant chargement du form.
                    gszChoixSortieFrm = "E",
                    gszTitreWindowsForm = szTitreWindowsForm
                };

                // Initialisations diverses.
                ClsReportViewer01.gszTitreEtat = ClsReportViewer01.gszTitreWindowsForm;
                // gszTypeEtat is set to "ListeSignetsNam" for every report opened here.
                ClsReportViewer01.gszTypeEtat = "ListeSignetsNam";
                ClsReportViewer01.gszNameFileRdlcWithExtension = szNameFileRdlcWithExtension;
                // Passes the path of the Word document to the report.
                ClsReportViewer01.gszPathFileNameDocWord = strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation;

                ClsReportViewer01.OpenReportViewer();
            }
        }

        /// <summary>
        /// Function DevisWord05_szRenvSubQryWhereForLettMissOldNew().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private string szRenvSubQryWhereForLettMissOldNew(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szRenvSubQryWhereForLettMissOldNewReturn = "";

            // Builds extra AND clauses, one for each flag that is set; the flags add up, and with
            // none set the result is empty and no catalogue filter applies.
            if (strDatasDevisWordArg.bLettreMissionNew == true)
            {
                // The column is compared with the integer form of true; IsNull treats a missing
                // value as 0, meaning not flagged.
                szRenvSubQryWhereForLettMissOldNewReturn += " And IsNull(viewProduits03.pteSignetNamLettreMissionNew, 0) = ";
                szRenvSubQryWhereForLettMissOldNewReturn += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            }

            if (strDatasDevisWordArg.bLettreMissionOld == true)
            {
                szRenvSubQryWhereForLettMissOldNewReturn += " And IsNull(viewProduits03.pteSignetNamLettreMissionOld, 0) = ";
                szRenvSubQryWhereForLettMissOldNewReturn += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            }

            if (strDatasDevisWordArg.bPreImprimeSepa == true)
            {
                szRenvSubQryWhereForLettMissOldNewReturn += " And IsNull(viewProduits03.pteSignetPreImprimeSepa, 0) = ";
                szRenvSubQryWhereForLettMissOldNewReturn += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            }

            return szRenvSubQryWhereForLettMissOldNewReturn;
        }

        /// <summary>
        /// Procedure DevisWord05_RechAllBookMarksToDocWordPresentationDevis().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void RechAllBookMarksToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szSqlQuery, szErrorMessage;

            // Reads every bookmark in the open Open XML document, writes one row per bookmark,
            // then matches the rows to catalogue products of type SIGNETNAM.
            try
            {
                // Ouverture de la base SqlServer la variable "strRcdArchivesDestinationArg.ConnectCoala",
                // avec éventuellement une Transaction.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, EnumBaseOpened.BaseGI, 0, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Initialisation du compteur pour le "tddNoEnreg".
                strDatasDevisWordArg.lNoEnregTdd = 0;

                // Suppression de la table de travail pour l'Id "SIGNETS_TEST", le procesus de recherche des signets "STRING" est en cours d'implémentation
                // dans l'application de Lancement de Mission...
                ClassesDAO.SupprTablesTemp01.SupprTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, "SIGNETS_TEST");

                // Tentative de fermeture de l'enregistrement courant...
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTdd, strDatasDevisWordArg.strArg);

                // Déclaration d'une variable locale .
                string szBookMarkName;

                // Recherche des signets.
                foreach (var curBookMarkBoucle in strDatasDevisWordArg.docXml.MainDocumentPart.RootElement.Descendants<DocumentFormat.OpenXml.Wordprocessing.BookmarkStart>())
                {
                    // Every BookmarkStart is listed, including hidden ones such as _GoBack;
                    // duplicate names each get their own row.
                    strDatasDevisWordArg.curBookMark = curBookMarkBoucle;
                    szBookMarkName = strDatasDevisWordArg.curBookMark.Name;

                    // Ajout dans le recordset des signets trouvés pour le modèle de lettre de mission, tdd = "Table De Devis".
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTdd, strDatasDevisWordArg.strArg);
                    // Incremented before being written, so the first row gets 1.
                    strDatasDevisWordArg.lNoEnregTdd = strDatasDevisWordArg.lNoEnregTdd + 1;
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTdd.rcdDest, "tddNoPoste", strDatasDevisWordArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTdd.rcdDest, "tddCodeApplication", "SIGNETS_TEST");
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasDevisWordArg.strRcdDestTdd.rcdDest, "tddNoEnreg", strDatasDevisWordArg.lNoEnregTdd);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTdd.rcdDest, "tddCodeProduit", szBookMarkName);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasDevisWordArg.strRcdDestTdd.rcdDest, "tddTypeProduit", "SIGNETNAM");
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTdd, strDatasDevisWordArg.strArg);
				}

                // Fermeture de l'enregistrement si ouvert...
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasDevisWordArg.strRcdDestTdd, strDatasDevisWordArg.strArg);

                // Mise à jour du type de signet à partir de la table des produits de type "SIGNETNAM".
                szSqlQuery = "Update TempDevisDocumentFiliere Set TempDevisDocumentFiliere.tddNoEnregPrd = viewProduits03.prdNoEnreg";
                szSqlQuery += " From TempDevisDocumentFiliere, viewProduits03";
                szSqlQuery += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, null, "SIGNETS_TEST", false);
                szSqlQuery += " And TempDevisDocumentFiliere.tddCodeProduit = viewProduits03.prdCodeProduit";
                szSqlQuery += " And TempDevisDocumentFiliere.tddTypeProduit = viewProduits03.prdTypeProduit";
                // Only products flagged for the chosen document kind can match.
                szSqlQuery += szRenvSubQryWhereForLettMissOldNew(ref strDatasDevisWordArg);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQuery, strDatasDevisWordArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);

                // Mise à jour du type de signet lorsque on ne le reconnaît pas.
                szSqlQuery = "Update TempDevisDocumentFiliere Set tddDefCommentaire = ";
                szSqlQuery += ClassesDAO.Library.szRenvChaineSQL("Signet non reconnu par l'application", false);
                szSqlQuery += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, null, "SIGNETS_TEST", false);
                // Rows whose product number is null or 0 count as not recognised.
                szSqlQuery += " And IsNull(tddNoEnregPrd, 0) = 0";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQuery, strDatasDevisWordArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);

                // Déconnexion de la base de données SqlServer lié à la variable "sArchivesDestinationArg.ConnectCoala".
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the report is still shown with whatever
                // rows were written.
                szErrorMessage = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechAllBookMarksToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorMessage, false);
            }
        }

        /// <summary>
        /// Procedure DevisWord05_LancerListerSignetsOnOneDocumentWord().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void LancerListerSignetsOnOneDocumentWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Chargement du Docx dans l'objet Xml.
            ClassesDAO.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref strDatasDevisWordArg, false);
            // The bookmark search runs only when the docx loaded without error.
            if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
            {
                // Even when loading fails, the document is closed and the list is shown below, so
                // it may show no rows from this run.
                RechAllBookMarksToDocWordPresentationDevis(ref strDatasDevisWordArg);
            }

            // Fermeture de l'élément Word pour le document final.
            ClassesDAO.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref strDatasDevisWordArg);

            // Edition des signets. 
            EditeSignetsVersEtatOrExcel(ref strDatasDevisWordArg);
        }

        /// <summary>
        /// Procedure DevisWord05_LancerEditerSignetsApplicationDevisPM().
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void LancerEditerSignetsApplicationDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclaration des variables locales.
            string szSqlQuery;

            // Ouverture de la base SqlServer la variable "strDatasDevisWordArg.strArg.strTbaSql",
            // avec éventuellement une Transaction.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, EnumBaseOpened.BaseGI, 0, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Suppression de la table de travail pour l'application associé à l'Id "SIGNETS_TEST", le procesus de recherche des signets "STRING" est en cours d'implémentation
            // dans l'application de Lancement de Mission...
            ClassesDAO.SupprTablesTemp01.SupprTempDevisDocumentFiliere(strDatasDevisWordArg.strArg, "SIGNETS_TEST");

            // Mise à jour du type de signet à partir de la table des produits de type "SIGNETNAM".
            szSqlQuery = "Insert Into TempDevisDocumentFiliere (tddNoPoste, tddCodeApplication, tddNoEnreg, ";
            // prdNoEnreg fills both tddNoEnreg and tddNoEnregPrd, so each row is numbered by its
            // product and is never marked "non reconnu".
            szSqlQuery += "tddNoEnregPrd, tddCodeProduit, tddTypeProduit) ";
            szSqlQuery += "(Select ";
            // Calling szRenvChaineSQL with true appends the separator that the column list after
            // it needs.
            szSqlQuery += ClassesDAO.Library.szRenvChaineSQL(strDatasDevisWordArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlQuery += ClassesDAO.Library.szRenvChaineSQL("SIGNETS_TEST", true);
            szSqlQuery += " prdNoEnreg, prdNoEnreg, prdCodeProduit, prdTypeProduit";
            szSqlQuery += " From viewProduits03";
            szSqlQuery += " Where prdTypeProduit = ";
            szSqlQuery += ClassesDAO.Library.szRenvChaineSQL("SIGNETNAM", false);
            // The same flag filters as in the bookmark matching choose which products are listed.
            szSqlQuery += szRenvSubQryWhereForLettMissOldNew(ref strDatasDevisWordArg);
            szSqlQuery += ")";
            // There is no try/catch here, so a SQL failure propagates to the caller and leaves the
            // database open.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQuery, strDatasDevisWordArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);

            // Déconnexion de la base de données SqlServer lié à la variable "strDatasDevisWordArg.strArg.strTbaSql".
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);

            // Edition des signets. 
            EditeSignetsVersEtatOrExcel(ref strDatasDevisWordArg);
        }
    }
}
