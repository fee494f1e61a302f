/*
 * Collects operator input for SQL maintenance actions on dossiers, collaborators, calendars, week
 * types, products and comments, and hands it to ClassesDAO routines that carry them out. On load
 * the form opens a connection, fills its data-bound combo boxes from queries, closes the
 * connection, then sets an option label and default Excel sheet names. Each action button builds a
 * fresh StruChgtMis, calls Initialize, copies the main filter from ArgumentsDAO.strArg, copies the
 * form through RensStruChgtMisFrm, sets the flags for its action and passes the structure by
 * reference to a library routine. The gbLoadForm field, true only while the combos are filled,
 * keeps category changes from reloading product lists during loading.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using ADODB;

using BillingDAO.ProduitsCategorie;
using BillingDAO.Dossiers;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL01 : Form
    {
        #region Fichiers Form

        /// <summary>
        /// Copies the form's controls into the structure passed by reference, whatever action is
        /// about to run, so one call serves every button and each routine reads only the fields it
        /// needs. Combo boxes are read through szRenvContenuDbComboWithSelectedValue and free text
        /// boxes through vszRenvoieVariantChaine. Fields filled from combos bound on a record
        /// number (prdNoEnreg, dosNoEnreg) are also converted to integers with
        /// vlRenvoieIntegerWithString.
        /// </summary>
        void RensStruChgtMisFrm(ref StruChgtMis strChgtMisArg)
        {
            // Dossier
            strChgtMisArg.strMaintSql.vszCodeDossierEffacerExtrait = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierEffacerExtrait);
            // The new dossier code is typed freely rather than picked from a list; the old code
            // and the code to delete come from combos filled with the dossier query in
            // LoadDbComboFrm.
            strChgtMisArg.strMaintSql.vszCodeDossierNewChange = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNouveauCodeDossier.Text, true);
            strChgtMisArg.strMaintSql.vszCodeDossierOldChange = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientChangerOld);
            strChgtMisArg.strMaintSql.vszCodeDossierSuppr = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSuppr);

            // Collaborateur
            strChgtMisArg.strMaintSql.vszCodeCollaboSuppr = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboSuppr);
            strChgtMisArg.strMaintSql.vszCodeCollaboOld01 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboOld01);
            strChgtMisArg.strMaintSql.vszCodeCollaboOld02 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboOld02);
            strChgtMisArg.strMaintSql.vszCodeCollaboNew01 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboNew01);
            // The second collaborator change takes its new code from a text box, whereas the first
            // one picks its new code from a combo filled with the collaborator query.
            strChgtMisArg.strMaintSql.vszCodeCollaboNew02 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewCodeCollabo02.Text, true);

            // Calendrier
            strChgtMisArg.strMaintSql.vszCodeCalendrierOld02 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCalendrierTypeOld02);
            // The old calendar code is picked from the calendar combo; the new code and label are
            // typed and are read by cmdRenommerCodeCalendrierType.
            strChgtMisArg.strMaintSql.vszCodeCalendrierNew02 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewCodeCalendrierType02.Text, true);
            strChgtMisArg.strMaintSql.vszLibelleCalendrierNew02 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewLibelleCalendrierType02.Text, true);

            // Semaine type
            strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeSemaineTypeOld02);
            // Week-type rename follows the same pattern as the calendar: old code from its combo,
            // new code and label typed, used by cmdRenommerCodeSemaineType.
            strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewCodeSemaineType02.Text, true);
            strChgtMisArg.strMaintSql.vszLibelleSemaineTypeNew02 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewLibelleSemaineType02.Text, true);

            // Produit
            strChgtMisArg.strMaintSql.vlPrdNoEnregNew = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitNew), true, false);
            strChgtMisArg.strMaintSql.vlPrdNoEnregOld = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitOld), true, false);
            // The product to delete goes into strSupprOneData, the sub-structure that
            // SupprOneProductSelectFrm checks before calling the delete routine.
            strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeProduitSuppr), true, false);

            // Filtre Principal
            // ... WhChgtMisFrm (Filtre To Use In Method)
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameChgtCodeDossierWithFile.Text, true);
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameChgtCodeCollaboWithFile.Text, true);
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeProduitWithFileFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameChgtCodeProduitWithFile.Text, true);

            // Maint SQL
            // ... Dossier
            // ... ... Excel
            strChgtMisArg.strMaintSql.vszPathFileNameExcelDossierSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelDossierSuppr01.Text, true);
            strChgtMisArg.strMaintSql.vszNameFeuilleExcelDossierSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNameFeuilleExcelDossierSuppr01.Text, true);
            strChgtMisArg.strMaintSql.vszCodeDossierSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeDossierSelSuppr01.Text, true);

            // ... ... Choix du traitement
            if (opt01EditerDossSansMissInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 1; }
            if (opt01SupprDossSansMissInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 2; }
            if (opt01EditerDossInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 3; }
            if (opt01SupprDossInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 4; }
            if (opt01SupprOneDossier01.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 5; }
            if (opt01SupprDossiersFileExcel.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 6; }
            if (opt01SupprDossierJournalTraitement.Checked) { strChgtMisArg.strMaintSql.iChoixSupprDossier01 = 7; }

            // ... Collaborateur
            // ... ... Excel
            strChgtMisArg.strMaintSql.vszPathFileNameExcelCollaboSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelCollaboSuppr01.Text, true);
            strChgtMisArg.strMaintSql.vszNameFeuilleExcelCollaboSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNameFeuilleExcelCollaboSuppr01.Text, true);
            strChgtMisArg.strMaintSql.vszCodeCollaboSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeCollaboSelSuppr01.Text, true);

            // ... Produit
            // ... ... Excel
            strChgtMisArg.strMaintSql.vszPathFileNameExcelProduitSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelProduitSuppr01.Text, true);
            strChgtMisArg.strMaintSql.vszNameFeuilleExcelProduitSuppr01 = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNameFeuilleExcelProduitSuppr01.Text, true);

            // ... Collaborateur
            // ... ... Choix du traitement
            if (opt02EditerCollSansLigneTPInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 1; }
            if (opt02SupprimerCollSansLigneTPInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 2; }
            if (opt02EditerCollInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 3; }
            if (opt02SupprimerCollInexistInCoala.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 4; }
            if (opt02SupprimerOneColl.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 5; }
            if (opt02SupprCollaboWithoutDataFileExcel.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 6; }
            if (opt02SupprCollaboWithDatasFileExcel.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 7; }
            if (opt02SupprCollaboJournalTraitement.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 8; }

            // ... Produit
            // ... ... Choix du traitement
            if (opt02SupprimerOneProduit.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 1; }
            if (opt02SupprProduitsFileExcel.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 2; }
            if (opt02SupprProduitJournalTraitement.Checked) { strChgtMisArg.strMaintSql.iChoixSupprCollabo01 = 3; }

            // ... Commentaire
            strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntOrigLibComm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEntiteOrigLibComm), true, false);
            strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntDestLibComm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEntiteDestLibComm), true, false);
            strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregEntRenameLibComm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcEntiteRenameLibComm), true, false);
            strChgtMisArg.strMaintSql.strMaintCom.vlNoEnregCom = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCommentaireRename), true, false);
            strChgtMisArg.strMaintSql.strMaintCom.vszCodeLibComRename = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewCodeCommentaire.Text, true);
        }
        #endregion

        private void cmdQuitter_Click( object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads both the old and the new product combos with the products of the category
        /// selected in dbcCategorieChgtProd; both run the same query, so both lists hold the same
        /// products. Nothing happens while gbLoadForm is true, so a SelectedValueChanged raised
        /// while LoadDbComboFrm fills the category combo does not trigger a product load. It reuses
        /// the form's ObjetConnection field rather than opening a connection of its own.
        /// </summary>
        void ChargerDbcProduitsChgt()
        {
            string szCodeCategorie00;

            if (!gbLoadForm)
            {
                szCodeCategorie00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCategorieChgtProd);
                clsForDataComboProdOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie(szCodeCategorie00, false, EnumCodeProduitSaisie.Libelle, false), "Produits");
                clsForDataComboProdOld.ConnectDbComboToDatas(dbcCodeProduitOld, "prdNomCodeTypeProduit0001", "prdNoEnreg");

                clsForDataComboProdNew.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie(szCodeCategorie00, false, EnumCodeProduitSaisie.Libelle, false), "Produits");
                clsForDataComboProdNew.ConnectDbComboToDatas(dbcCodeProduitNew, "prdNomCodeTypeProduit0001", "prdNoEnreg");
            }
        }

        /// <summary>
        /// Same reload for the single product combo used by deletion, driven by the category chosen
        /// in dbcCategorieSupprProd and guarded by gbLoadForm in the same way.
        /// </summary>
        void ChargerDbcProduitsSuppr()
        {
            string szCodeCategorie00;

            if (!gbLoadForm)
            {
                szCodeCategorie00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCategorieSupprProd);
                clsForDataComboProdSuppr.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie(szCodeCategorie00, false, EnumCodeProduitSaisie.Libelle, false), "Produits");
                clsForDataComboProdSuppr.ConnectDbComboToDatas(dbcCodeProduitSuppr, "prdNomCodeTypeProduit0001", "prdNoEnreg");
            }
        }

        /// <summary>
        /// Fills every lookup combo of the form from one connection: the connection is opened
        /// first, each combo gets its own data helper and query, and the connection is closed after
        /// the last load. Any new combo load must be placed between the open and close calls.
        /// Product combos are not filled here; they depend on a category choice and are loaded
        /// later by ChargerDbcProduitsChgt and ChargerDbcProduitsSuppr.
        /// </summary>
        void LoadDbComboFrm()
        {
            // Dossier
            ClsChoixDossier03 objCtrlDossiers = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);

            // Produit
            clsChoixCategorie03 clsCategorie = new clsChoixCategorie03(ArgumentsDAO, ClassesDAO);

            // ADODB
            objCtrlDossiers.RazElementsForResultat();
            clsCategorie.RazElementsForResultat();
            // Must run before any LoadDatas call, since all of them pass ObjetConnection.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);

            // Dossiers
            //   .. Qry In Tables
            objCtrlDossiers.RazElementsForResultat();
            // RazElementsForResultat is called again before each szQryCtrlDossiers call, so each
            // of the three dossier lists is built from a freshly reset query object.
            clsForDataComboDossierEffacerExtrait.LoadDatas(ObjetConnection, objCtrlDossiers.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierEffacerExtrait.ConnectDbComboToDatas(dbcDossierEffacerExtrait, "dosNomCodeDossier001", "dosCodeDossier");
            // Limits the visible drop-down to 15 rows; longer lists scroll.
            dbcDossierEffacerExtrait.MaxDropDownItems = 15;

            objCtrlDossiers.RazElementsForResultat();
            clsForDataComboDosSuppr.LoadDatas(ObjetConnection, objCtrlDossiers.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDosSuppr.ConnectDbComboToDatas(dbcDossierClientSuppr, "dosNomCodeDossier001", "dosCodeDossier");
            dbcDossierClientSuppr.MaxDropDownItems = 15;

            objCtrlDossiers.RazElementsForResultat();
            clsForDataComboDosChgtOld.LoadDatas(ObjetConnection, objCtrlDossiers.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDosChgtOld.ConnectDbComboToDatas(dbcDossierClientChangerOld, "dosNomCodeDossier001", "dosCodeDossier");
            dbcDossierClientChangerOld.MaxDropDownItems = 15;

            // Collaborateur
            // ... Qry In Tables
            clsForDataComboCollSuppr.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3, false, null), "Collaborateurs");
            clsForDataComboCollSuppr.ConnectDbComboToDatas(dbcCodeCollaboSuppr, "colNomCodeCollabo0001", "colCodeCollabo");

            clsForDataComboCollOld01.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3, false, null), "Collaborateurs");
            clsForDataComboCollOld01.ConnectDbComboToDatas(dbcCodeCollaboOld01, "colNomCodeCollabo0001", "colCodeCollabo");

            clsForDataComboCollOld02.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3, false, null), "Collaborateurs");
            clsForDataComboCollOld02.ConnectDbComboToDatas(dbcCodeCollaboOld02, "colNomCodeCollabo0001", "colCodeCollabo");

            clsForDataComboCollNew.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3, false, null), "Collaborateurs");
            clsForDataComboCollNew.ConnectDbComboToDatas(dbcCodeCollaboNew01, "colNomCodeCollabo0001", "colCodeCollabo");

            // Produit
            clsCategorie.RazElementsForResultat();
            clsCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForProduction;
            clsCategorie.gbWithCategorieNullVpdFrm = false;
            clsCategorie.gbLibelleDeBaseVpdFrm = true;
            clsCategorie.gbFactActPrevActivationVpdFrm = false;
            clsCategorie.gbReglesACRABULIActivationVpdFrm = false;
            clsForDataComboCatChgt.LoadDatas(ObjetConnection, clsCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCatChgt.ConnectDbComboToDatas(dbcCategorieChgtProd, "cafNomCodeCategorie001", "cafCodeCategorie");

            // The deletion list repeats the change-list settings except
            // gEnumChoixCategorieFamilleVpdFrm, which is WithProduits here instead of
            // ForProduction, so the two category lists can differ.
            clsCategorie.RazElementsForResultat();
            clsCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.WithProduits;
            clsCategorie.gbWithCategorieNullVpdFrm = false;
            clsCategorie.gbLibelleDeBaseVpdFrm = true;
            clsCategorie.gbFactActPrevActivationVpdFrm = false;
            clsCategorie.gbReglesACRABULIActivationVpdFrm = false;
            clsForDataComboCatSuppr.LoadDatas(ObjetConnection, clsCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCatSuppr.ConnectDbComboToDatas(dbcCategorieSupprProd, "cafNomCodeCategorie001", "cafCodeCategorie");

            // Libelle commentaire
            //   .. Qry In KeyValuePairs
            clsForDataComboEntOrigLibComm.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            clsForDataComboEntOrigLibComm.ConnectDbComboToDatas(dbcEntiteOrigLibComm, "dosNomCodeDossier001", "dosNoEnreg");

            clsForDataComboEntDestLibComm.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            clsForDataComboEntDestLibComm.ConnectDbComboToDatas(dbcEntiteDestLibComm, "dosNomCodeDossier001", "dosNoEnreg");

            clsForDataComboEntRenameLibComm.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            clsForDataComboEntRenameLibComm.ConnectDbComboToDatas(dbcEntiteRenameLibComm, "dosNomCodeDossier001", "dosNoEnreg");

            // Calendrier
            clsForDataComboCalendrierType.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCalendrierForPriberelCodeLibelle(), "Calendrier");
            clsForDataComboCalendrierType.ConnectDbComboToDatas(dbcCodeCalendrierTypeOld02, "calNomCodeCalendrier0001", "calCode");

            // Semaine type
            clsForDataComboSemaineType.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlSemaineTypeCalendrier(false), "PlageTempsSemType");
            clsForDataComboSemaineType.ConnectDbComboToDatas(dbcCodeSemaineTypeOld02, "pttNomCodeSemaineType0001", "pttCode");

            // ADODB
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }

        /// <summary>
        /// Takes a copy of the main filter into gStrFiltrePrcp01, then fills the combos with
        /// gbLoadForm true so category events raised during loading are ignored, and sets it back
        /// to false so later category choices reload product lists. Afterwards the option label
        /// gets an upper year bound equal to the current year plus three.
        /// </summary>
        private void FrmMaintenanceSQL01_Load(object sender, EventArgs e)
        {
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            gbLoadForm = true;
            LoadDbComboFrm();
            gbLoadForm = false;

            // Init MillésimesFactCRA Form
            optMissionsAvecMillesimeIncorrect.Text = "Missions ayant un millésime non compris entre 1995 et " + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour()) + 3);

            // Init Excel Collabo and Dossier
            txtNameFeuilleExcelCollaboSuppr01.Text = "Feuil1";
            // The three Excel-driven deletions start with the same default sheet name, which the
            // operator can overwrite.
            txtNameFeuilleExcelDossierSuppr01.Text = "Feuil1";
            txtNameFeuilleExcelProduitSuppr01.Text = "Feuil1";
        }

        #region Dossier

        /// <summary>
        /// Deletes the dossier chosen in dbcDossierClientSuppr. After the common build of
        /// StruChgtMis, it asks for deletion without data, enables the confirmation dialog and sets
        /// the application code before calling the dossier routine.
        /// </summary>
        private void cmdSupprimerDossier_Click(object sender, EventArgs e)
        {
            // Local Var
            // ... Modif Sql Struct
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            // Form values are copied after Initialize and the filter copy, so they are the last
            // values written to the fields they share.
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            // Form
            RensStruChgtMisFrm(ref strChgtMisLoc);

            // Dossier
            // ... Localisation
            strChgtMisLoc.strMaintSql.bSupprDossierWithoutData = true;

            // ... Suppr One Data
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.strMaintSql.szCodeAppliSupprEntGrpDosCol = "SUPPR_DOSS";

            // Suppr Sql Dossier
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                // Checked only when bLancerTesteDialogBoxExistenceFichiersTempsXML returns true;
                // if it returns false the handler does nothing. An empty dossier selection shows a
                // message and stops before LancerSuppressionOneDossierWithStruChgtMis is reached.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisLoc.strMaintSql.vszCodeDossierSuppr))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier.", "Suppression dossier");
                    return;
                }

                ClassesDAO.DossiersCoala02.LancerSuppressionOneDossierWithStruChgtMis(ref strChgtMisLoc, true, true);
            }
        }
        #endregion

        #region Collaborateur

        /// <summary>
        /// Builds the help text for the collaborator code change by concatenation, with "\r\n\r\n"
        /// giving blank lines between paragraphs, and shows it through
        /// AppelFenetreAideContextuelle. The text warns that the old and new collaborators must not
        /// share periods in TachesCollaborateurs and TachesCollaborateursGlobal, that XML time
        /// files must be imported first, and that the billing window must be reopened afterwards.
        /// </summary>
        private void cmdAideChangerCodeCollabo01_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = "Cette procédure transfère les données de l'ancien code collaborateur vers ";
            szMessage = szMessage + "le nouveau code collaborateur. Elle ne fonctionne correctement que si le nouveau ";
            szMessage = szMessage + "collaborateur a peu de données. \r\n\r\n";

            szMessage = szMessage + "Il ne faut pas que le nouveau et l'ancien collaborateur aient ";
            szMessage = szMessage + "des données dans les tables TachesCollaborateurs et TachesCollaborateursGlobal ";
            szMessage = szMessage + "sur les mêmes périodes.\r\n\r\n";

            szMessage = szMessage + "Le contenu de la saisie décentralisée (bases GiTemps.Mdb) ne sera pas modifié. \r\n";
            szMessage = szMessage + "Avant de lancer la procédure, il faut avoir importer tous les temps dans ";
            szMessage = szMessage + "Sql Server (fichiers Xml). Pendant les modifications, personne ne doit saisir ";
            szMessage = szMessage + "ses temps, ni être dans la fenêtre facturation.\r\n";
            szMessage = szMessage + "Une fois les modifications effectuées, il faut ouvrir, ";
            szMessage = szMessage + "puis fermer la fenêtre facturation pour regénérer la liste ";
            szMessage = szMessage + "des missions pour la saisie des temps.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Changes a collaborator code using the old and new codes picked in the two "01" combos;
        /// both are required, and an empty one shows a message and stops. The collaborator routine
        /// is called with false, whereas the "02" variant passes true.
        /// </summary>
        private void cmdChangerCodeCollabo01_Click(object sender, EventArgs e)
        {
            // Local Var
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMisLoc);
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            // The error application code is read from the filter copied by RensStruFiltrePrcp01
            // just before, so that call has to come first.
            strChgtMisLoc.szCodeAppliForErreur = strChgtMisLoc.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm;

            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisLoc.strMaintSql.vszCodeCollaboOld01) || ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisLoc.strMaintSql.vszCodeCollaboNew01))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner l'ancien / nouveau code.", "Changement collaborateur");
                    return;
                }

                ClassesDAO.Collabo02.LancerChgtOneCodeCollaboWithStruChgtMis(ref strChgtMisLoc, false);
            }
        }

        /// <summary>
        /// Variant using the "Old02" combo and the typed new code. Unlike
        /// cmdChangerCodeCollabo01_Click, it makes no empty-field check before calling the
        /// collaborator routine.
        /// </summary>
        private void cmdChangerCodeCollabo02_Click(object sender, EventArgs e)
        {
            // Local Var
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMisLoc);
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.szCodeAppliForErreur = strChgtMisLoc.strFiltrePrcp01.strFiltreCollabos.szCodeApplicationForCollabosFrm;

            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                ClassesDAO.Collabo02.LancerChgtOneCodeCollaboWithStruChgtMis(ref strChgtMisLoc, true);
            }
        }
        #endregion

        #region Calendrier
        /// <summary>
        /// Renames a calendar type from the old code in its combo to the typed code and label. This
        /// handler runs no XML time-file check and no empty-field check; it sets the error code
        /// "RENAME_CALENDRIER" and calls the calendar routine directly.
        /// </summary>
        private void cmdRenommerCodeCalendrierType_Click(object sender, EventArgs e)
        {
            // Local Var
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMisLoc);
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.szCodeAppliForErreur = "RENAME_CALENDRIER";

            ClassesDAO.Calendriers04.LancerChgtOneCodeCalendrierTypeWithStruChgtMis(ref strChgtMisLoc, true);
        }

        #endregion

        #region Semaine Type

        /// <summary>
        /// Renames a week type with the same steps as the calendar rename, including the same
        /// "RENAME_CALENDRIER" error code, but calls the week-type routine.
        /// </summary>
        private void cmdRenommerCodeSemaineType_Click(object sender, EventArgs e)
        {
            // Local Var
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMisLoc);
            strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
            strChgtMisLoc.szCodeAppliForErreur = "RENAME_CALENDRIER";

            ClassesDAO.Calendriers04.LancerChgtOneCodeSemaineTypeWithStruChgtMis(ref strChgtMisLoc, true);
        }

        #endregion

        #region Produit

        /// <summary>
        /// A new category choice reloads the old and new product lists for code changes (ignored
        /// while the form is loading).
        /// </summary>
        private void dbcCategorieChgtProd_SelectedValueChanged(object sender, EventArgs e)
        {
            ChargerDbcProduitsChgt();
        }

        /// <summary>
        /// A new category choice reloads the product list used for deletion (ignored while the form
        /// is loading).
        /// </summary>
        private void dbcCategorieSupprProd_SelectedValueChanged(object sender, EventArgs e)
        {
            ChargerDbcProduitsSuppr();
        }

        /// <summary>
        /// Changes a product code from the old to the new product record number. Unlike the other
        /// action handlers it does not set bDialogBoxForSuppr. Both numbers must be present after
        /// the integer conversion in RensStruChgtMisFrm, or a message is shown and nothing runs.
        /// </summary>
        private void cmdChangerCodeProduit_Click(object sender, EventArgs e)
        {
            // Local Var
            StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            // Init
            strChgtMisLoc.Initialize();
            strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            RensStruChgtMisFrm(ref strChgtMisLoc);

            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisLoc.strMaintSql.vlPrdNoEnregOld) || ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisLoc.strMaintSql.vlPrdNoEnregNew))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner l'ancien / nouveau code.", "Changement produit");
                    return;
                }

                ClassesDAO.Produits01.LancerChgtCodeProduitWithStruChgtMis(ref strChgtMisLoc);
            }
        }

        /// <summary>
        /// Help for product deletion: deletion is refused when data is attached to a product,
        /// valuation data is removed without a blocking message, XML time files must be imported
        /// first, and the billing window must be reopened afterwards.
        /// </summary>
        private void cmdAideSupprimerProduit_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = "Cette procédure supprime un ou plusieurs codes produit dans la base SQL.\r\n\r\n";

            szMessage = szMessage + "Si certaines données sont affectées au(x) produit(s) sélectionné(s), ";
            szMessage = szMessage + "la suppression sera impossible.\r\n\r\n";

            szMessage = szMessage + "Avant la suppression, la procédure ne teste pas si des données de ";
            szMessage = szMessage + "valorisation sont affectées ou pas au(x) produit(s). Elles sont supprimées sans message ";
            szMessage = szMessage + "bloquant.\r\n\r\n";

            szMessage = szMessage + "Avant de lancer la procédure, il faut avoir importé tous les temps ";
            szMessage = szMessage + "dans Sql Server (fichiers Xml). Pendant les modifications, ";
            szMessage = szMessage + "personne ne doit saisir ses temps, ";
            szMessage = szMessage + "ni être dans la fenêtre facturation. Une fois les modifications effectuées, ";
            szMessage = szMessage + "il faut ouvrir, puis fermer la fenêtre facturation pour regénérer la liste ";
            szMessage = szMessage + "des missions pour la saisie des temps.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Help describing the Excel layout expected for product deletion: type (TP/FD) in column
        /// one, product code in column two, and a header on row one, so data starts on row two.
        /// </summary>
        private void cmdAideOpt02SupprProduitsFileExcel_Click(object sender, EventArgs e)
        {
            string szMessage;

            szMessage = "Dans la feuille Excel, le type du produit (TP/FD) doit être dans la première colonne. ";
            szMessage = szMessage + "Le code du produit doit être dans la deuxième colonne.\r\n\r\n";

            szMessage += "Le premier produit doit être sur la deuxième ligne de la feuille Excel : la ";
            szMessage += "première ligne contient le titre des colonnes.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Lets the operator pick the Excel file for product deletion, starting the open dialog
        /// from the folder and name already in the text box.
        /// </summary>
        private void cmdChoixFileExcelProduitSuppr01_Click(object sender, EventArgs e)
        {
            string szFileName;
            string szPath;
            string szShortFileName;
            string szFichierOuvert;

            szFichierOuvert = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameExcelProduitSuppr01.Text, true);

            // szNullVide is applied before the length test, so an empty text box gives length 0
            // and the dialog opens with an empty folder and file name.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFichierOuvert)) != 0)
            {
                szPath = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szFichierOuvert);
                szShortFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szFichierOuvert);
            }
            else
            {
                szPath = "";
                szShortFileName = "";
            }

            szFileName = ClassesDAO.Library.szGetCSharpOpenFilename("Ouvrir", szPath, szShortFileName, "Fichier Microsoft Office Excel", "Xls", false);

            // An empty result (for example a cancelled dialog) leaves the previous path in the
            // text box unchanged.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFileName)) != 0)
            {
                txtPathFileNameExcelProduitSuppr01.Text = szFileName;
            }
        }

        /// <summary>
        /// Deletes the single product chosen in dbcCodeProduitSuppr from a structure already filled
        /// by the caller. It proceeds only if the XML time-file check returns true and a product
        /// record number is present; it then turns on the confirmation dialog and calls
        /// LancerSuppressionOneProduitWithStruChgtMis.
        /// </summary>
        void SupprOneProductSelectFrm(ref StruChgtMis strChgtMisArg)
        {
            if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un produit.", "Suppression produit");
                    return;
                }

                strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
                ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisArg, true, true);
            }
        }

        #endregion
    }
}
