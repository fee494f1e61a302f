/*
 * Runs the maintenance actions on one tab of this form against the BaseGI database. Two actions
 * act on the entity picked in a combo: one sets two MP100 flags in DossierAutre, the other clears
 * SEPA mandate numbers and signature dates in DossierCompteClient. Two more run billing-closure
 * stored procedures. The rest fill the production filter combos, help pick a product, build a
 * WHERE clause from those filters and hand it, with the chosen statuses, to Production01 to change
 * the status of production lines. Each database action opens the connection, runs its SQL on
 * strTbaSql, then closes it.
 */
using System;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using Strings = Microsoft.VisualBasic.Strings;


namespace BillingDAO.Forms
{
    #region Class FrmMaintenanceSQL02
    public partial class FrmMaintenanceSQL02 : Form
    {
        private void cmdDegriserMP100_Click(System.Object sender, EventArgs e)
        {
            // A fresh StruRemplirTmi is filled from ArgumentsDAO.strArg; its strArg supplies the
            // connection used below.
            StruRemplirTmi clsRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            clsRemplirTmi.Initialize();
            clsRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // The combo's selected value is parsed into a nullable integer, so nothing selected or
            // a non-numeric value yields null.
            int? iNoEnregDos = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteMP100), true, true);
            string szMess;
            // Returns before the connection is opened, so an invalid entity leaves the database
            // untouched.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(iNoEnregDos))
            {
                szMess = "Sélectionner une entité.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                return;
            }

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(clsRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
            // The UPDATE sets both dod flag columns to the integer stored for true, only on the
            // row whose dodNoEnregDos equals the selected entity number.
            string szSql = "Update DossierAutre Set ";
            szSql += "dodRecupEcrituresMP100AvantAutomatisation = ";
            // The second argument is true here, where another value follows in the statement, and
            // false on the last value of a list.
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSql += "dodAutomatisationTraitementsMP100 = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szSql += " Where dodNoEnregDos = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(iNoEnregDos, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            // Closes the connection opened above; open, execute and close must stay in this order.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(clsRemplirTmi.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs a single closure procedure with only the current user id, for no particular entity
        /// or date.
        /// </summary>
        private void cmdForcerClotureGroupesFacturation_Click(System.Object sender, EventArgs e)
        {
            StruRemplirTmi clsRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            clsRemplirTmi.Initialize();
            clsRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(clsRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
            string szSql = "EXECUTE procGIChgtVersionCloturerGrpeMoisPcdts ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(clsRemplirTmi.strArg.strTbaSql);
        }

        /// <summary>
        /// Forces closure up to an entered maximum date, then runs four correction procedures, all
        /// on one connection.
        /// </summary>
        private void cmdClotureDefinitiveFacturation_Click(System.Object sender, EventArgs e)
        {
            StruRemplirTmi clsRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            clsRemplirTmi.Initialize();
            clsRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            // The text is read as a JJMMAAAA date; an empty or unparsable entry gives null and
            // stops the action with a message.
            DateTime? vDateMax = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtDateMaximumCloture.Text, true));
            if (!vDateMax.HasValue)
            {
                // The message quotes the label's text, so it follows whatever the label shows.
                string szMess = "Saisir '" + LblTxtDateMaximumCloture.Text + "'.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                return;
            }

            // The entered date is replaced by the value vRechDateFinMois returns for it, and that
            // value is what the procedure receives.
            vDateMax = ClassesDAO.CopyLibrary.vRechDateFinMois(vDateMax);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(clsRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
            // The procedure takes two arguments: user id first, then the date.
            string szSql = "EXECUTE procGIForcerCloturerDvrAllEntites ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), true);
            szSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vDateMax, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            // The four correction procedures run in the numbered order 01 to 04, each after the
            // forced closure and each given only the user id.
            szSql = "EXECUTE procGICorrigerDossierVerrouAllEntites01 ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            szSql = "EXECUTE procGICorrigerDossierVerrouAllEntites02 ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            szSql = "EXECUTE procGICorrigerDossierVerrouAllEntites03 ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            szSql = "EXECUTE procGICorrigerDossierVerrouAllEntites04 ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(clsRemplirTmi.strArg.GetUserIdCoalaFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
            // A single close covers all five EXECUTE statements.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(clsRemplirTmi.strArg.strTbaSql);
        }

        private void cmdEffacerSepaRUM_Click(object sender, EventArgs e)
        {
            StruRemplirTmi clsRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            clsRemplirTmi.Initialize();
            clsRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // Reads the entity from the SEPA combo, not the MP100 one, so the two actions keep
            // separate selections.
            int? iNoEnregDos = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSepaRUM), true, true);
            string szMess;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(iNoEnregDos))
            {
                szMess = "Sélectionner une entité.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                return;
            }

            szMess = "Confirmez-vous l'effacement des données RUM ?";
            // Only a Yes answer goes on; the connection is opened inside this branch, so a No
            // answer leaves the database untouched.
            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(clsRemplirTmi.strArg, 3, EnumBaseOpened.BaseGI);
                // Sets all four SEPA mandate and signature columns to NULL on every
                // DossierCompteClient row whose dccNoEnregDosEntite matches, which can be many
                // rows.
                string szSql = "Update DossierCompteClient Set ";
                szSql += "dccNumeroMandatSEPAGesCab = NULL, ";
                szSql += "dccDateSignatureSEPAGesCab = NULL, ";
                szSql += "dccNumeroMandatSEPAPaye = NULL, ";
                szSql += "dccDateSignatureSEPAPaye = NULL ";
                szSql += " Where dccNoEnregDosEntite = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(iNoEnregDos, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, clsRemplirTmi.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(clsRemplirTmi.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Fills the seven production filter combos, each with LoadDatas on ObjetConnection and
        /// then ConnectDbComboToDatas. The last two arguments name the display column and the value
        /// column. The value columns are what szRenvClauseWhereForModifProductionFrm later reads
        /// back.
        /// </summary>
        private void LoadControlesForStatutProduction()
        {
            Dossiers.ClsChoixDossier03 FrmChoixDossier = new Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            ProduitsCategorie.clsChoixCategorie03 FrmChoixCategorie = new ProduitsCategorie.clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            // The dossier chooser is reset before its szQryCtrlDossiers builds the query used
            // below.
            FrmChoixDossier.RazElementsForResultat();
            clsForDataComboEntiteProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            // The entity combo's value is dosCodeDossier, which the WHERE clause compares with
            // codeEntite.
            clsForDataComboEntiteProd.ConnectDbComboToDatas(dbcCodeEntiteSelProd, "dosNomCodeDossier001", "dosCodeDossier", null);
            clsForDataComboGrpFactProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
            clsForDataComboGrpFactProd.ConnectDbComboToDatas(dbcGroupeFacturationSelProd, "grpLibCodeGroupe0001", "grpCodeGroupe", null);
            clsForDataComboDossierProd.LoadDatas(ObjetConnection, FrmChoixDossier.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierProd.ConnectDbComboToDatas(dbcDossierClientSelProd, "dosNomCodeDossier001", "dosCodeDossier", null);
            // Only the dossier list has a drop-down height set; the others keep their default.
            dbcDossierClientSelProd.MaxDropDownItems = 15;
            clsForDataComboMissionProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            // Mission, collaborator and category combos carry numeric record numbers, which the
            // WHERE builder parses back to integers.
            clsForDataComboMissionProd.ConnectDbComboToDatas(dbcCodeLibelleMissionSelProd, "micLibCodeMission001", "micNoEnreg", null);
            clsForDataComboMillesimeProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMillesimeProd.ConnectDbComboToDatas(dbcMillesimeSelProd, "mimCodeMillesime001", "mimCodeMillesime", null);
            clsForDataComboCollaboProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3, false, null, null), "Collaborateurs");
            clsForDataComboCollaboProd.ConnectDbComboToDatas(dbcCodeCollaboSelProd, "colNomCodeCollabo0001", "colNoEnreg", null);
            FrmChoixCategorie.RazElementsForResultat();
            // Every option on the category chooser is set before szQryCtrlCategorie builds its
            // query from them, so these lines must stay ahead of LoadDatas.
            FrmChoixCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            FrmChoixCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            FrmChoixCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForProduction;
            // Passes this form's gStrFiltrePrcp01 on to the category chooser.
            FrmChoixCategorie.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            FrmChoixCategorie.gbWithCategorieNullVpdFrm = false;
            FrmChoixCategorie.gbLibelleDeBaseVpdFrm = true;
            FrmChoixCategorie.gbFactActPrevActivationVpdFrm = true;
            FrmChoixCategorie.gbReglesACRABULIActivationVpdFrm = true;
            clsForDataComboCategorieProd.LoadDatas(ObjetConnection, FrmChoixCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieProd.ConnectDbComboToDatas(dbcProCafChoixCategorie, "cafNomCodeCategorie001", "cafNoEnreg", null);
        }

        /// <summary>
        /// Prefills a product chooser from the four product text boxes, then resolves record
        /// numbers. The category is found by its code, then the product by its code within that
        /// category. The category id, product id and product Guid go back into the chooser. The
        /// caller must open the BaseGI connection first, since both lookups use strArgArg.
        /// </summary>
        private void RensStruChoixProduitForStatutProd(StruArg strArgArg, ref ProduitsCategorie.ClsFrmChoixProduit01 frmChoixProduit01Arg, bool bWithProduitNullVpdArg, bool bChoixProduitObligatoireArg)
        {
            Tables.TableCategorieFamille TableCategorieFamilleLoc = new Tables.TableCategorieFamille();
            Tables.TableProduits TableProduitsLoc = new Tables.TableProduits();
            Tables.TableProduitTer TableProduitTerLoc = new Tables.TableProduitTer();
            Tables.TableProduitAutre TableProduitAutreLoc = new Tables.TableProduitAutre();
            // The two 3 values and these flags are passed through unchanged; their meaning lies in
            // ClsFrmChoixProduit01.
            frmChoixProduit01Arg.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
            frmChoixProduit01Arg.gbOpenDatabaseAdoVpdFrm = true;
            frmChoixProduit01Arg.gbCloseDatabaseAdoVpdFrm = false;
            frmChoixProduit01Arg.gbCategorieProductionVpdFrm = true;
            frmChoixProduit01Arg.gbLibelleCategorieFamilleDeBaseVpdFrm = true;
            frmChoixProduit01Arg.gviChoixLettreMissionVpdFrm = 3;
            frmChoixProduit01Arg.gviChoixVerrouProduitVpdFrm = 3;
            frmChoixProduit01Arg.gbWithProduitNullVpdFrm = bWithProduitNullVpdArg;
            frmChoixProduit01Arg.gbChoixProduitObligatoireVpdFrm = bChoixProduitObligatoireArg;
            // Each text box goes through vszRenvoieVariantChaine with the same flag before it is
            // stored on the chooser.
            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeTypeProduit.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdLibelleTypeProduit.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeProduit.Text, true);
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdLibelleProduit.Text, true);
            TableCategorieFamilleLoc.vszCafCodeCategorie = frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strArgArg, TableCategorieFamilleLoc);
            // The product lookup is keyed by the category record number just found, so the same
            // product code under another category resolves to a different product.
            TableProduitsLoc.vlPrdNoEnregCaf = TableCategorieFamilleLoc.vlCafNoEnreg;
            TableProduitsLoc.vszPrdCodeProduit = frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strArgArg, TableProduitsLoc, TableProduitTerLoc, TableProduitAutreLoc);

            // The ids are written both to the chooser's own fields and to its inner structures, so
            // both places hold the same values.
            frmChoixProduit01Arg.gvlNoEnregCafVpdFrm = TableCategorieFamilleLoc.vlCafNoEnreg;
            frmChoixProduit01Arg.gvlNoEnregPrdVpdFrm = TableProduitsLoc.vlPrdNoEnreg;
            frmChoixProduit01Arg.clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg = TableCategorieFamilleLoc.vlCafNoEnreg;
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = TableProduitsLoc.vlPrdNoEnreg;
            frmChoixProduit01Arg.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdGuid = TableProduitsLoc.vszPrdGuid;
        }

        /// <summary>
        /// Opens the connection, prefills the chooser from the current text boxes with a null
        /// product allowed, and shows it modally.
        /// </summary>
        private void cmdChoixProduitStatProd_Click(object sender, EventArgs e)
        {
            ProduitsCategorie.ClsFrmChoixProduit01 FrmChoixProduit = new ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
            FrmChoixProduit.RazElementsForResultat();
            RensStruChoixProduitForStatutProd(ArgumentsDAO.strArg, ref FrmChoixProduit, true, false);
            // Sets again the same value already passed as the last argument of the prefill call.
            FrmChoixProduit.gbChoixProduitObligatoireVpdFrm = false;
            FrmChoixProduit.ShowDialog();
            // The four text boxes are only overwritten when the chooser reports a confirmed
            // choice; otherwise they keep their previous contents.
            if (FrmChoixProduit.gbOkChoixProdResFrm)
            {
                txtProPrdCodeTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(FrmChoixProduit.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie);
                txtProPrdLibelleTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(FrmChoixProduit.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie);
                txtProPrdCodeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(FrmChoixProduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit);
                txtProPrdLibelleProduit.Text = ClassesDAO.CopyLibrary.szNullVide(FrmChoixProduit.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit);
            }

            // The connection is closed after the dialog whatever the user chose.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds the conditions for the production lines from the form's filters. It resolves the
        /// product id, then appends one condition per non-empty filter in a fixed order, each
        /// preceded by AjoutAndSqlWhereFrm. The returned string has no Where keyword. It opens and
        /// closes its own BaseGI connection with the strArg passed by reference.
        /// </summary>
        private string szRenvClauseWhereForModifProductionFrm(ref StruArg strArgArg)
        {
            string szRenvClauseWhereForModifProductionFrmRet = default;
            string szClauseWhere, szCodeEntite, szGrpCodeGroupe, szDosCodeDossier;
            string szMisCodeMillesime, szProNoEnregCol, szProNoEnregCaf, szMisNoEnregMic;
            DateTime? vDateDebut, vDateFin;
            Tables.TableCategorieFamille TableCategorieFamilleLoc = new Tables.TableCategorieFamille();
            Tables.TableProduits TableProduitsLoc = new Tables.TableProduits();
            Tables.TableProduitTer TableProduitTerLoc = new Tables.TableProduitTer();
            Tables.TableProduitAutre TableProduitAutreLoc = new Tables.TableProduitAutre();
            // Starts empty; if no filter is filled in, the empty string is returned and the caller
            // then asks for an extra confirmation.
            szClauseWhere = "";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI);
            // Resolves the product the same way as RensStruChoixProduitForStatutProd: category by
            // code, then product by code within that category.
            TableCategorieFamilleLoc.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeTypeProduit.Text, true);
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strArgArg, TableCategorieFamilleLoc);
            TableProduitsLoc.vlPrdNoEnregCaf = TableCategorieFamilleLoc.vlCafNoEnreg;
            TableProduitsLoc.vszPrdCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeProduit.Text, true);
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strArgArg, TableProduitsLoc, TableProduitTerLoc, TableProduitAutreLoc);
            vDateDebut = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebut))
            {
                // AjoutAndSqlWhereFrm is called before each condition so that it joins the new
                // condition to any earlier ones.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                // Both date bounds are inclusive; either may be left empty to give an open-ended
                // range.
                szClauseWhere = szClauseWhere + "proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebut, false);
            }

            vDateFin = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFin))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFin, false);
            }

            szCodeEntite = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szCodeEntite))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                // Text values go through szRenvChaineSQL and numeric ones through
                // szRenvNbreSQLInteger, matching each column's type.
                szClauseWhere = szClauseWhere + "codeEntite = " + ClassesDAO.Library.szRenvChaineSQL(szCodeEntite, false);
            }

            szGrpCodeGroupe = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szGrpCodeGroupe))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(szGrpCodeGroupe, false);
            }

            szDosCodeDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szDosCodeDossier))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "codeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szDosCodeDossier, false);
            }

            szMisNoEnregMic = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szMisNoEnregMic))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                // The combo holds micNoEnreg as text, so it is converted to an integer before
                // formatting. For example, with only this combo and the collaborator set, the
                // clause holds two conditions, misNoEnregMic then proNoEnregCol.
                szClauseWhere = szClauseWhere + "misNoEnregMic = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szMisNoEnregMic, true, true), false);
            }

            szMisCodeMillesime = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szMisCodeMillesime))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(szMisCodeMillesime, false);
            }

            szProNoEnregCol = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szProNoEnregCol))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "proNoEnregCol = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szProNoEnregCol, true, true), false);
            }

            szProNoEnregCaf = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProCafChoixCategorie);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szProNoEnregCaf))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "proNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szProNoEnregCaf, true, true), false);
            }

            // The product filter is added when a product code was typed or the lookup produced a
            // non-zero id. An unknown product is treated as 0, so the filter then matches no line.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(TableProduitsLoc.vszPrdCodeProduit) || ClassesDAO.CopyLibrary.lNullZero(TableProduitsLoc.vlPrdNoEnreg) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                // lNullZero turns a missing product id into 0 before it is written into the
                // condition.
                szClauseWhere = szClauseWhere + "proNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(TableProduitsLoc.vlPrdNoEnreg), false);
            }

            // Closed before returning, so the caller gets only the text and no open connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            szRenvClauseWhereForModifProductionFrmRet = szClauseWhere;
            return szRenvClauseWhereForModifProductionFrmRet;
        }

        /// <summary>
        /// Shows or hides the deferred-billing date label and its text box together.
        /// </summary>
        private void SetVisibleCtrlDateFacturationUlterieureFrm(bool bVisibleArg)
        {
            lblTxtProDateFacturationUlterieure.Visible = bVisibleArg;
            txtProDateFacturationUlterieure.Visible = bVisibleArg;
        }

        private void optStatProd01LigneAFacturer_CheckedChanged(System.Object sender, EventArgs e)
        {
            // While gLoadUnLoadFrm is true the handler does nothing, leaving the date controls as
            // they are.
            if (!gLoadUnLoadFrm)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        private void optStatProd01LigneAFacturerUlterieurement_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (!gLoadUnLoadFrm)
            {
                // This is the only option that shows the date field, because only this status
                // needs a deferred-billing date.
                SetVisibleCtrlDateFacturationUlterieureFrm(true);
            }
        }

        private void optStatProd01LigneFacturee_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (!gLoadUnLoadFrm)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        private void optStatProd01LigneNonFacturable_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (!gLoadUnLoadFrm)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        private void optStatProd01SansChangement_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (!gLoadUnLoadFrm)
            {
                SetVisibleCtrlDateFacturationUlterieureFrm(false);
            }
        }

        /// <summary>
        /// Validates the choices, builds the filter and, after confirmations, passes everything to
        /// Production01 through clsRemplirTmi. Statuses are coded 1 to 5 for billing and 6 to 8 for
        /// valuation; 0 means nothing chosen. Each check below can clear bTraiter, and later steps
        /// run only while it is still true.
        /// </summary>
        private void cmdLancerModifStatutProduction_Click(object sender, EventArgs e)
        {
            StruRemplirTmi clsRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            clsRemplirTmi.Initialize();
            clsRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            string szMess;
            bool bTraiter = true;
            // Both status codes are reset to 0 so the checks further down can tell that nothing
            // was chosen.
            clsRemplirTmi.lChoixStatutProd01 = 0;
            clsRemplirTmi.lChoixStatutProd02 = 0;
            // The WHERE text is built before the options are read, so its database round trip
            // happens even if validation later fails.
            clsRemplirTmi.szQryWhereForStatutProd = szRenvClauseWhereForModifProductionFrm(ref clsRemplirTmi.strArg);
            // The date is read whatever option is chosen; only option 2 requires it.
            clsRemplirTmi.vDateFacturationUlterieure = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDateFacturationUlterieure.Text, true));
            // The tests run in sequence, so if more than one option were checked, the last
            // matching test would set the code.
            if (optStatProd01LigneNonFacturable.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 1;
            }

            if (optStatProd01LigneAFacturerUlterieurement.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 2;
            }

            if (optStatProd01LigneFacturee.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 3;
            }

            if (optStatProd01LigneAFacturer.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 4;
            }

            // Tests option 2 again, setting code 2 and, when the date is empty, showing a message
            // and stopping the run.
            if (optStatProd01LigneAFacturerUlterieurement.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 2;
                if (ClassesDAO.CopyLibrary.bTesteIsNull(clsRemplirTmi.vDateFacturationUlterieure))
                {
                    szMess = "La zone '" + lblTxtProDateFacturationUlterieure.Text;
                    szMess += "' doit être renseignée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bTraiter = false;
                }
            }

            if (optStatProd01SansChangement.Checked)
            {
                clsRemplirTmi.lChoixStatutProd01 = 5;
            }

            if (optStatProd02LigneNonValorisable.Checked)
            {
                clsRemplirTmi.lChoixStatutProd02 = 6;
            }

            if (optStatProd02LigneValorisable.Checked)
            {
                clsRemplirTmi.lChoixStatutProd02 = 7;
            }

            if (optStatProd02SansChangement.Checked)
            {
                clsRemplirTmi.lChoixStatutProd02 = 8;
            }

            // This message is shown even if the date check above already stopped the run.
            if (clsRemplirTmi.lChoixStatutProd01 == 0)
            {
                szMess = "Vous n'avez pas choisi le statut de la ligne de production.\r\n";
                szMess += grpStatProd01Facturation.Text;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bTraiter = false;
            }

            // Tested only while bTraiter is still true, so at most one missing-status message
            // follows another failure.
            if (bTraiter && clsRemplirTmi.lChoixStatutProd02 == 0)
            {
                szMess = "Vous n'avez pas choisi le statut de la ligne de production.\r\n";
                szMess += grpStatProd02Valorisation.Text;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bTraiter = false;
            }

            if (bTraiter)
            {
                // bTraiter takes the boolean returned by this XML file check, so a false result
                // ends the run before any confirmation.
                bTraiter = ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML();
            }

            if (bTraiter)
            {
                szMess = "Confirmez-vous le lancement du traitement ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bTraiter = false;
                }
            }

            // Strings.Len gives 0 for both null and empty, so an empty filter, which would cover
            // every production line, needs a second confirmation.
            if (bTraiter && Strings.Len(clsRemplirTmi.szQryWhereForStatutProd) == 0)
            {
                szMess = "Attention, vous n'avez saisi aucun critère de sélection\r\n";
                szMess += "Confirmez-vous le lancement du traitement ?";
                if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bTraiter = false;
                }
            }

            if (bTraiter == true)
            {
                // clsRemplirTmi carries the WHERE clause, both status codes and the
                // deferred-billing date to the processing routine.
                Production01.LancerModifStatutProductionWithStruRemplirTmi(ref clsRemplirTmi);
            }
        }
    }

    #endregion
}
