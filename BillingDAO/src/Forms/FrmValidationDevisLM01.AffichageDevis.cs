/*
 * Fills a quote-validation form from the selected quote and opens the dialog that changes which
 * quotes are listed. The menu handler packs the form's current settings into a StruDatasValidDevis
 * and hands its display filters to FrmValidationDevisLM02, shown modally. If that dialog is
 * validated, it copies the chosen filters back, pushes them onto the form and reloads the tree.
 * Each tree node carries a StruGestionDevis in its Tag. The three data-display methods take that
 * struct plus the StruDatasValidDevis and fill text boxes, combos and check boxes by looking up
 * linked records by their record numbers. Each of these three opens the database with
 * OuvrirBaseSqlServerADO before its lookups and closes it at the end, while the billing-group
 * combo loads through its own SqlConnection.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01 : Form
    {
    //-----------------------------------------------------------------------------------------------
        private void mnuSelectionnerDevisAfficherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The struct carries ArgumentsDAO and ClassesDAO so it can be handed to the loader
            // methods; the dialog gets the same two objects.
            BillingDAO.ConstantsTypes.StruDatasValidDevis StruDatasValidDevis = new ConstantsTypes.StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
            FrmValidationDevisLM02 FrmValidationDevisLM02 = new FrmValidationDevisLM02(this.ArgumentsDAO, this.ClassesDAO);

            // Passed by ref so the form's current selection settings are written into the struct
            // before they are read below.
            this.TransfererDatasToStruDatasValidDevis(ref StruDatasValidDevis);

            // The dialog's "AffFrm" fields hold the starting values it shows: entity, folder,
            // vintage record, status, the show-all flag and the invalid and expired group
            // settings.
            FrmValidationDevisLM02.gvlNoEnregDosEntiteAffFrm = StruDatasValidDevis.strAffDevisVpd.vlNoEnregDosEntite;
            FrmValidationDevisLM02.gvlNoEnregDosDossierAffFrm = StruDatasValidDevis.strAffDevisVpd.vlNoEnregDosDossier;
            FrmValidationDevisLM02.gvlNoEnregMimAffFrm = StruDatasValidDevis.strAffDevisVpd.vlNoEnregMim;
            FrmValidationDevisLM02.gviStatutDevisPMAffFrm = StruDatasValidDevis.strAffDevisVpd.viStatutDevisPM;
            FrmValidationDevisLM02.gbAfficherAllDatasDevisPMAffFrm = StruDatasValidDevis.strAffDevisVpd.bAfficherAllDatasDevisPM;
            FrmValidationDevisLM02.gviGrpDevisInvalidesPMAffFrm = StruDatasValidDevis.strAffDevisVpd.viGrpDevisInvalidesPM;
            FrmValidationDevisLM02.gviGrpDevisExpiresPMAffFrm = StruDatasValidDevis.strAffDevisVpd.viGrpDevisExpiresPM;

            // Blocks until the dialog closes, so the result fields read below are final.
            FrmValidationDevisLM02.ShowDialog();

            // Only a validated dialog changes anything; when gbValiderFrm is false, the form and
            // its tree stay exactly as they were.
            if (FrmValidationDevisLM02.gbValiderFrm == true)
            {
                // The selection the user confirmed replaces the previous criteria in the struct,
                // field by field.
                StruDatasValidDevis.strAffDevisVpd.vlNoEnregDosEntite = FrmValidationDevisLM02.gvlNoEnregDosEntiteFrm;
                StruDatasValidDevis.strAffDevisVpd.vlNoEnregDosDossier = FrmValidationDevisLM02.gvlNoEnregDosDossierFrm;
                StruDatasValidDevis.strAffDevisVpd.vlNoEnregMim = FrmValidationDevisLM02.gvlNoEnregMimFrm;
                StruDatasValidDevis.strAffDevisVpd.viStatutDevisPM = FrmValidationDevisLM02.gviStatutDevisPMFrm;
                StruDatasValidDevis.strAffDevisVpd.bAfficherAllDatasDevisPM = FrmValidationDevisLM02.gbAfficherAllDatasDevisPMFrm;
                StruDatasValidDevis.strAffDevisVpd.viGrpDevisInvalidesPM = FrmValidationDevisLM02.gviGrpDevisInvalidesPMAffFrm;
                StruDatasValidDevis.strAffDevisVpd.viGrpDevisExpiresPM = FrmValidationDevisLM02.gviGrpDevisExpiresPMAffFrm;

                // The new criteria are pushed onto the form's controls before the tree reload,
                // which receives the same struct.
                this.TransfAffVpdForDevisToFormFrm(ref StruDatasValidDevis);
                // The tree is rebuilt from the updated struct; the second argument is passed as
                // true.
                this.LancerChargerTreeViewForValidationDevisFrm(ref StruDatasValidDevis, true);
            }
        }
    //-----------------------------------------------------------------------------------------------
        private BillingDAO.ConstantsTypes.StruGestionDevis strRenvStruGestionDevisNodeSelected()
        {
            BillingDAO.ConstantsTypes.StruGestionDevis strStruGestionDevisArg = new ConstantsTypes.StruGestionDevis();

            // Requires a selected node whose Tag holds a StruGestionDevis. With no selection,
            // SelectedNode is null and the access throws, and a Tag of another type makes the cast
            // throw.
            strStruGestionDevisArg = (BillingDAO.ConstantsTypes.StruGestionDevis)this.trvDevis.SelectedNode.Tag;

            return strStruGestionDevisArg;
        }
    //-----------------------------------------------------------------------------------------------
        private void AfficherTabPageFrm(ref BillingDAO.Libraries.ClsTabControl clsTabControlArg)
        {
            // bSupprime marks a page taken out of onglet01. It is re-added only in that case and
            // the flag is cleared, so repeated calls never add the same page twice.
            if (clsTabControlArg.bSupprime == true)
            {
                this.onglet01.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            // The tab control is made visible whether or not a page was re-added.
            this.onglet01.Visible = true;
        }
    //-----------------------------------------------------------------------------------------------
        private void AfficherDatasEntiteFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // These table objects serve as lookup buffers. A record number is set on one, a
            // RechEnreg call runs, and the label is then read back from the same object.
            BillingDAO.Tables.TableProduits TableProduits = new Tables.TableProduits();
            BillingDAO.Tables.TableProduitTer TableProduitTer = new Tables.TableProduitTer();
            BillingDAO.Tables.TableProduitAutre TableProduitAutre = new Tables.TableProduitAutre();
            BillingDAO.Tables.TableCategorieComptable TableCategorieComptable = new Tables.TableCategorieComptable();

            // The lookups below read through strArg, so the base has to be open first; it is
            // closed again at the end of the method.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                                EnumEndPrgException.Yes);

            // Entity sector label. The boolean returned by the lookup is not checked, so the text
            // box takes whatever label TableProduits holds after the call.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqEntite.vlDoqNoEnregPrdFiliereNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtFiliereEntiteEntite.Text = TableProduits.vszPrdLibelleProduit;

            // The same TableProduits object is reused with the entity's trade record number.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqEntite.vlDoqNoEnregPrdMetierNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtMetierEntite.Text = TableProduits.vszPrdLibelleProduit;

            txtRaisonSocialeEntiteEntite.Text = strGestionDevisArg.strTablesMission.strDosEntite.vszDosRaisonSociale;
            txtNomEntiteEntite.Text = strGestionDevisArg.strTablesMission.strDosEntite.vszDosNomDossier;
            txtCodeEntiteEntite.Text = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;

            // Accounting category of the entity, whose label is shown as the entity's quote model.
            TableCategorieComptable.vlCacNoEnreg = strGestionDevisArg.strTablesMission.strDoqEntite.vlDoqNoEnregCac;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieComptableWithNoEnreg(strDatasValidDevisArg.strArg, TableCategorieComptable);
            txtModeleDevisEntiteEntite.Text = TableCategorieComptable.vszCacLibelleCategorieComptable;

            // The entity's predefined payment mode is also a product record, looked up like the
            // sector and trade.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqEntite.vlDoqNoEnregPrdModeRegltNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtModeRegltPredefiniEntite.Text = TableProduits.vszPrdLibelleProduit;

            // Closes the connection held in strArg.strTbaSql that was opened at the start of the
            // method.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }
    //-----------------------------------------------------------------------------------------------
        private void LoadDbcComboForGroupeFacturationDevisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // This method uses its own SqlConnection, separate from the ADO base opened by the
            // display methods, and closes it before returning.
            SqlConnection sqlCspMain = null;
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlCspMain, 3);

            // Loads the billing groups of the quote's entity, selected by the entity's record
            // number, into a data set named "Groupes"; the query builder's second argument is
            // false.
            this.clsForDataComboGrpDevis.LoadDatas(sqlCspMain, this.RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg, false), "Groupes");
            // Binds the combo to the loaded data using the group label column and the group code
            // column.
            this.clsForDataComboGrpDevis.ConnectDbComboToDatas(this.dbcGroupeFacturationDevis, "grpLibCodeGroupe0001", "grpCodeGroupe");
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlCspMain);
        }
    //-----------------------------------------------------------------------------------------------
        private void AfficherDatasDossierDevisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            BillingDAO.Tables.TableProduits TableProduits = new Tables.TableProduits();
            BillingDAO.Tables.TableProduitTer TableProduitTer = new Tables.TableProduitTer();
            BillingDAO.Tables.TableProduitAutre TableProduitAutre = new Tables.TableProduitAutre();
            BillingDAO.Tables.TableMissionMillesime TableMissionMillesime = new Tables.TableMissionMillesime();
            BillingDAO.Tables.TableCollaborateurs TableCollaborateurs = new Tables.TableCollaborateurs();
            BillingDAO.Tables.TableCategorieComptable TableCategorieComptable = new Tables.TableCategorieComptable();
            System.String szEspace = null;

            // The billing-group combo is filled before the ADO base is opened, and through its own
            // connection, so the two never have to share one.
            this.LoadDbcComboForGroupeFacturationDevisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes,
                                                                EnumEndPrgException.Yes);

            // The box for creating missions from the quote is shown only when the check over
            // validated, signed and non-invalidated missions returns true.
            if (this.ClassesDAO.GestionDatasDevis02.bMissionsValideesAndSigneesAndNonInvalideesForDevisPM(ref strDatasValidDevisArg, ref strGestionDevisArg) == false)
                this.grpCreerMissionFromDevisDossier.Visible = false;
            else
                this.grpCreerMissionFromDevisDossier.Visible = true;

            txtNomEntiteDevis.Text = strGestionDevisArg.strTablesMission.strDosEntite.vszDosNomDossier;
            txtNomDossierDevis.Text = strGestionDevisArg.strTablesMission.strDosDossier.vszDosNomDossier;

            // The quote's label is the starting text for the name box.
            szEspace = strGestionDevisArg.strDdl.vszDdlLibelleDevisDateLM;

            // In development mode the record number is appended, with a null number shown as 0.
            // For example, label "Devis A" and record 42 give "Devis A / 42".
            if (strDatasValidDevisArg.strArg.GetCoalaEnDevFrm() == true)
            {
                szEspace = szEspace + System.Convert.ToString(Microsoft.VisualBasic.Strings.Space(1)) + "/" + System.Convert.ToString(Microsoft.VisualBasic.Strings.Space(1));
                szEspace = szEspace + System.Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(strGestionDevisArg.strDdl.vlDdlNoEnreg));
            }

            txtNomDevis.Text = szEspace;

            txtNomModeleDevis.Text = strGestionDevisArg.strCac.vszCacLibelleCategorieComptable;
            txtNumeroDevis.Text = strGestionDevisArg.strDdl.vszDdlNumeroDevisPiece;
            txtCommentaireDevis.Text = strGestionDevisArg.strDdl.vszDdlCommentaire;
            txtCommentaireInvalidationDevis.Text = strGestionDevisArg.strDdl.vszDdlCommentaireInvalidation;

            txtRaisonSocialeDossier.Text = strGestionDevisArg.strTablesMission.strDosDossier.vszDosRaisonSociale;
            txtCodeDossierDossier.Text = strGestionDevisArg.strTablesMission.strDosDossier.vszDosCodeDossier;

            // The folder's accounting category is looked up here; the entity's own category is
            // shown by AfficherDatasEntiteFrm.
            TableCategorieComptable.vlCacNoEnreg = strGestionDevisArg.strTablesMission.strDoqDossier.vlDoqNoEnregCac;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCategorieComptableWithNoEnreg(strDatasValidDevisArg.strArg, TableCategorieComptable);
            txtModeleDevisDossierDossier.Text = TableCategorieComptable.vszCacLibelleCategorieComptable;

            // The folder's sector and trade (this line and the next lookup) are shown next to the
            // quote's own sector and trade, which are read from the quote record below.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqDossier.vlDoqNoEnregPrdFiliereNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtFiliereDossier.Text = TableProduits.vszPrdLibelleProduit;

            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqDossier.vlDoqNoEnregPrdMetierNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtMetierDossier.Text = TableProduits.vszPrdLibelleProduit;

            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdFiliereNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtNomFiliereDevis.Text = TableProduits.vszPrdLibelleProduit;

            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdMetierNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtNomMetierDevis.Text = TableProduits.vszPrdLibelleProduit;

            // Vintage of the quote: its record number comes from the quote, and its code is shown.
            TableMissionMillesime.vlMimNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregMim;
            this.ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strDatasValidDevisArg.strArg, TableMissionMillesime);
            txtCodeMillesime.Text = TableMissionMillesime.vszMimCodeMillesime;

            // The quote's start and end dates fill both the quote boxes and the fiscal-year boxes
            // below, so both pairs always show the same dates.
            txtDateDebutDevisDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateDebutDevis);
            txtDateFinDevisDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateFinDevis);
            txtDateDebutDevisExercice.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateDebutDevis);
            txtDateFinDevisExercice.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateFinDevis);
            txtDateCreationDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateCreation);
            txtDateValidationDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateValidation);
            txtDateSignatureDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateSignature);
            txtDateInvalidationDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateInvalidation);
            txtDateExpirationDevis.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateExpiration);

            // Each of the four collaborators (creation, validation, signature, invalidation) is
            // looked up in turn through one reused TableCollaborateurs and shown as "Name / Code".
            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregColCreation;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboCreationDevis.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregColValidation;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboValidationDevis.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregColSignature;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboSignatureDevis.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregColInvalidation;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboInvalidationDevis.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            // The stored integer flag is turned into a boolean, and bChkNullFalse's result is cast
            // to a CheckState for the check box.
            this.chkFacturationAuForfait.CheckState = (CheckState)this.ClassesDAO.Library.bChkNullFalse(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strDdl.viDdlFacturationAuForfait));

            // A stored periodicity record number is selected in the combo. When it is null, the
            // combo is reloaded instead, so no stale selection remains.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strGestionDevisArg.strDdl.vlDdlNoEnregMbu) == false)
                this.dbcPeriodicitePlanFact.SelectedValue = strGestionDevisArg.strDdl.vlDdlNoEnregMbu;
            else
                this.LoadDbcComboForPeriodiciteRegleFactEnteteDevisFrm();

            // Same rule for the billing-rule category: select the stored record, or reload the
            // combo when the quote has none.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strGestionDevisArg.strDdl.vlDdlNoEnregCaf) == false)
                this.dbcCategReglePlanFact.SelectedValue = strGestionDevisArg.strDdl.vlDdlNoEnregCaf;
            else
                this.LoadDbcComboForCatRegleEnteteDevisFrm();

            // The number of billing periods is formatted as an integer string, and szNullVide
            // turns a null result into an empty box.
            txtNbreReglesFacturationDevis.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGestionDevisArg.strDdl.vlDdlNbrePeriodicitePlanFacturation));

            // The folder's predefined payment mode and the quote's own mode (next lookup) are
            // shown side by side.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strTablesMission.strDoqDossier.vlDoqNoEnregPrdModeRegltNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtModeRegltPredefiniDossier.Text = TableProduits.vszPrdLibelleProduit;

            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdModeRegltNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtModeRegltPredefiniDevis.Text = TableProduits.vszPrdLibelleProduit;

            // Accounting software named on the quote, read as a product record like the other
            // labels.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdLogicielNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtNameLogicielComptabilite.Text = TableProduits.vszPrdLibelleProduit;

            this.chkLogicielComptaDatasRecuperables.CheckState = (CheckState)this.ClassesDAO.Library.bChkNullFalse(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strDdl.viDdlLogicielComptabiliteDonneesRecuperables));

            // General activity of the quote, again a product-record label.
            TableProduits.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdActGenNam;
            this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, TableProduits, TableProduitTer, TableProduitAutre);
            txtActiviteGeneraleDevis.Text = TableProduits.vszPrdLibelleProduit;

            // All amounts use the currency's decimal count from lRenvNbreDecimalesForMonnaie, with
            // the third argument true; szNullVide shows a null amount as an empty box.
            txtMontantHTAvecRemiseDevis.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlPrixVenteTotalHTAvecRemise, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantHTSansRemiseDevis.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlPrixVenteTotalHTSansRemise, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantRemiseCommercialeDevis.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseTotalHTCategorieRC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantRemiseFinanciereDevis.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseTotalHTCategorieRF, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtDdlRemiseGlobaleHTCategorieRC.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtDdlRemiseGlobaleHTCategorieRF.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseGlobaleHTCategorieRF, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtDdlRemiseMissionHTCategorieRC.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseMissionHTCategorieRC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtDdlRemiseMissionHTCategorieRF.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlRemiseMissionHTCategorieRF, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            txtDdlPrixRevientTotalHTCategorieTP.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlPrixRevientTotalHTCategorieTP, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            // Employee count is formatted with exactly 2 decimals, while turnover on the next line
            // uses the currency's decimal count.
            txtNbreDevisSalaries.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlNombreSalaries, 2, true));
            txtNbreDevisChiffreAffaires.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDdl.vlfDdlChiffreAffaires, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            // The history grids for qualitative data, work dimensions and global discounts are
            // loaded while the base is still open.
            this.ClassesDAO.GestionDatasDevis03.ChargerTableauHistoriqueQualitatDevisLM(ref strDatasValidDevisArg, ref strGestionDevisArg);
            this.ClassesDAO.GestionDatasDevis08.ChargerTableauHistoriqueDimTravDevisPM(ref strDatasValidDevisArg, ref strGestionDevisArg);
            this.ClassesDAO.GestionDatasDevis09.ChargerTableauHistoriqueRemisesGlobalesDevisLM(ref strDatasValidDevisArg, ref strGestionDevisArg);

            // The billing-plan controls are locked when the form has read-only rights or when the
            // quote's state calls for it. Because of the short-circuit ||, the quote check does
            // not run when the form is already read-only.
            if ((gbDroitsLectureSeuleFrm == true) || (this.ClassesDAO.GestionDatasDevis01.bSetReadOnlyControlsForGenerPlanFactEnteteDevis(ref strDatasValidDevisArg, ref strGestionDevisArg) == true))
            {
                this.txtNbreReglesFacturationDevis.Enabled = false;
                this.dbcPeriodicitePlanFact.Enabled = false;
                this.dbcCategReglePlanFact.Enabled = false;
            }
            else
            {
                this.txtNbreReglesFacturationDevis.Enabled = true;
                this.dbcPeriodicitePlanFact.Enabled = true;
                this.dbcCategReglePlanFact.Enabled = true;
            }

            // Closes the base opened after the combo load; everything that needs it has run by
            // this point.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }			
    //-----------------------------------------------------------------------------------------------
        private void AfficherDatasMissionDevisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            BillingDAO.Tables.TableMissionCode TableMissionCode = new Tables.TableMissionCode();
            BillingDAO.Tables.TableCollaborateurs TableCollaborateurs = new Tables.TableCollaborateurs();
            System.String szEspace = null;

            // Opened with the same arguments as the entity and folder displays, and closed at the
            // end of the method.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI,
                                                               EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // The mission code record is found from the quote-mission line's record number; its
            // label and code form the name shown.
            TableMissionCode.vlMicNoEnreg = strGestionDevisArg.strDmm.vlDmmNoEnregMic;
            this.ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strDatasValidDevisArg.strArg, TableMissionCode);

            // Shown as "Label / Code", with single spaces around the slash.
            szEspace = TableMissionCode.vszMicLibelleMission + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableMissionCode.vszMicCodeMission;

            // In development mode the quote-mission record number is appended the same way as on
            // the quote name, with a null number shown as 0.
            if (strDatasValidDevisArg.strArg.GetCoalaEnDevFrm() == true)
            {
                szEspace = szEspace + System.Convert.ToString(Microsoft.VisualBasic.Strings.Space(1)) + "/" + System.Convert.ToString(Microsoft.VisualBasic.Strings.Space(1));
                szEspace = szEspace + System.Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(strGestionDevisArg.strDmm.vlDmmNoEnreg));
            }

            txtNomMissionDevis.Text = szEspace;

            // Two creation dates of the mission, each formatted by the same date helper used for
            // the quote dates.
            txtDateCreationMissionEnFacturation.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDmm.vDmmDateCreationMissionInFacturation);
            txtDateCreationMissionEnPRIBEREL.Text = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDmm.vDmmDateCreationMissionInPRIBEREL);

            // Mission collaborator, then the responsible one, are looked up in turn through one
            // reused TableCollaborateurs, each shown as "Name / Code".
            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDmm.vlDmmNoEnregColCollaborateur;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboCollaboDevisMission.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            TableCollaborateurs.vlColNoEnreg = strGestionDevisArg.strDmm.vlDmmNoEnregColResponsable;
            this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, TableCollaborateurs);
            txtNomCollaboRspDevisMission.Text = TableCollaborateurs.vszColNomCollabo + Microsoft.VisualBasic.Strings.Space(1) + "/" + Microsoft.VisualBasic.Strings.Space(1) + TableCollaborateurs.vszColCodeCollabo;

            // Mission amounts follow the same formatting as the quote totals: currency decimals,
            // and empty text when the amount is null.
            txtMontantHTAvecRemiseDevisMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDmm.vlfDmmPrixVenteTotalHTAvecRemise, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantHTSansRemiseDevisMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDmm.vlfDmmPrixVenteTotalHTSansRemise, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantRemiseCommercialeDevisMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDmm.vlfDmmRemiseTotalHTCategorieRC, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtMontantRemiseFinanciereDevisMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDmm.vlfDmmRemiseTotalHTCategorieRF, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            txtDmmPrixRevientTotalHTCategorieTP.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGestionDevisArg.strDmm.vlfDmmPrixRevientTotalHTCategorieTP, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            // The mission's service history and rule history grids are loaded before the base is
            // closed.
            this.ClassesDAO.GestionDatasDevis04.ChargerTableauHistoriquePrestationDevisMission(ref strDatasValidDevisArg, ref strGestionDevisArg);
            this.ClassesDAO.GestionDatasDevis05.ChargerTableauHistoriqueDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg);

            // Closes the connection held in strArg.strTbaSql that was opened at the start of the
            // method.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }
    }
}
