using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public class FrmPriberelLettMiss02 : Form
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        private ClsForDataCombo clsForDataComboCollabo;
        private ClsForDataCombo clsForDataComboActiviteLibelle;
        private ClsForDataCombo clsForDataComboActiviteCode;
        private ClsForDataCombo clsForDataComboPeriodicite;
        private ClsForDataCombo clsForDataComboValorisation;
        private ClsForDataCombo clsForDataComboQualification;

        public ProduitsCategorie.ClsChoixProduit01 clsChoixProduit01ActiviteFrm;
        public ProduitsCategorie.ClsChoixProduit01 clsChoixProduit01ValorisationFrm;
        public ProduitsCategorie.ClsChoixProduit01 clsChoixProduit01QualificationFrm;
        public Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new Dossiers.ClsDroitsPriberelFacturation();

        public int? gvlColNoEnregResFrm;
        public string gszCodeCollaboResFrm;
        public string gszNomCollaboResFrm;
        public string gszColGuidResFrm;
        public int? gviGrpColArchive;
        public bool gbCollaboObligatoireFrm;
        public bool gbWithProduitNullActiviteFrm;
        public int? gviChoixLettreMissionActiviteFrm;
        public int? gviChoixVerrouProduitActiviteFrm;

        public int? gvlMbuNoEnregResFrm;
        public string gszCodePeriodiciteResFrm;
        public string gszLibellePeriodiciteResFrm;
        public string gszMbuGuidResFrm;
        public bool gbValider;
        public int? gvlNoEnregPrdActiviteVpdFrm;
        public int? gvlNoEnregPrdValorisationVpdFrm;
        public int? gvlNoEnregPrdQualificationVpdFrm;
        public string gvszCodeCollaboVpdFrm;
        public int? gvlNoEnregMbuVpdFrm;
        private bool gbLoadFormFrm;
        
        private string gszFieldNameActForDbCombo;
        private ConstantsTypes.EnumCodeProduitSaisie gEnumCodeProduitSaisie;
        
        private bool gbOnValidatedDbComboLibelle;
        private bool gbOnValidatedDbComboCode;

        private System.ComponentModel.IContainer components;
        internal ComboBox dbcPeriodicitePRIBEREL;
        internal Label Label2;
        internal Label lblActiviteSelectLibelle;
        internal ComboBox dbcActiviteSelectLibelle;
        internal Label Label4;
        internal ComboBox dbcCollaborateur;
        internal ComboBox dbcQualificationSelect;
        internal Label Label19;
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal Label Label3;
        internal ComboBox dbcValorisationSelect;
        internal Label lblActiviteSelectCode;
        internal ComboBox dbcActiviteSelectCode;
        internal Panel panelOtherCtrls;

        public FrmPriberelLettMiss02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new RazStructTables();
            AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboActiviteLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboActiviteCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPeriodicite = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboValorisation = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboQualification = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsChoixProduit01ActiviteFrm = new ProduitsCategorie.ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
            clsChoixProduit01ValorisationFrm = new ProduitsCategorie.ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
            clsChoixProduit01QualificationFrm = new ProduitsCategorie.ClsChoixProduit01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            Load += new EventHandler(FrmPriberelLettMiss02_Load);
            FormClosed += new FormClosedEventHandler(FrmPriberelLettMiss02_FormClosed);

            cmdValider.Click += new EventHandler(cmdValider_Click);
            cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
            cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);

            dbcActiviteSelectCode.KeyDown += new KeyEventHandler(dbcActiviteSelectCode_KeyDown);
            dbcActiviteSelectCode.SelectedValueChanged += new EventHandler(dbcActiviteSelectCode_SelectedValueChanged);
            dbcActiviteSelectCode.Validated += new EventHandler(dbcActiviteSelectCode_Validated);

            dbcActiviteSelectLibelle.KeyDown += new KeyEventHandler(dbcActiviteSelectLibelle_KeyDown);
            dbcActiviteSelectLibelle.SelectedValueChanged += new EventHandler(dbcActiviteSelectLibelle_SelectedValueChanged);
            dbcActiviteSelectLibelle.Validated += new EventHandler(dbcActiviteSelectLibelle_Validated);

            dbcCollaborateur.KeyDown += new KeyEventHandler(dbcCollaborateur_KeyDown);
            dbcCollaborateur.SelectedValueChanged += new EventHandler(dbcCollaborateur_SelectedValueChanged);
            
            dbcPeriodicitePRIBEREL.KeyDown += new KeyEventHandler(dbcPeriodicitePRIBEREL_KeyDown);
            dbcValorisationSelect.KeyDown += new KeyEventHandler(dbcValorisationSelect_KeyDown);
            dbcQualificationSelect.KeyDown += new KeyEventHandler(dbcQualificationSelect_KeyDown);
            dbcQualificationSelect.SelectedValueChanged += new EventHandler(dbcQualificationSelect_SelectedValueChanged);
        }

        private void CopyDatasToStruSelProdCatFrm(ref CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCatArg,
            string szCodeCategorieArg)
        {
            AppliFiltrePrcp01.SetFlagsCategoriesProductionTrueFalse(ref strSelProdCatArg, false);
            AppliFiltrePrcp01.SetFlagsCategoriesOthersTrueFalse(ref strSelProdCatArg, false);
            switch (szCodeCategorieArg)
            {
                case "MODEVALORISATION":
                    strSelProdCatArg.bSelProdMODEVALORISATION = true;
                    break;
                case "T":
                    strSelProdCatArg.bSelProdT = true;
                    break;
                case "TP":
                    strSelProdCatArg.bSelProdTP = true;
                    break;
            }
        }

        private void LoadDbcProduitValorisation(System.Data.SqlClient.SqlConnection sqlConnection)
        {
            //-- Contrle des produits de type Mode de valorisation
            var strSelProdCatTemp = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            var enumCodeProduitSaisieTemp = new ConstantsTypes.EnumCodeProduitSaisie();

            strSelProdCatTemp.Initialize();
            CopyDatasToStruSelProdCatFrm(ref strSelProdCatTemp, "MODEVALORISATION");
            gbValider = false;
            clsChoixProduit01ValorisationFrm.clsStruTableProduit01Prd.RazStruTablesPrd();
            RazStructTables.RazStruTableCategorieFamille(clsChoixProduit01ValorisationFrm.strCafPrd);
            enumCodeProduitSaisieTemp = ConstantsTypes.EnumCodeProduitSaisie.Libelle;

            clsForDataComboValorisation.LoadDatas(sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCatTemp,
                    false, 3, 3, false, null, enumCodeProduitSaisieTemp, false, null, null), "Produits");

            clsForDataComboValorisation.ConnectDbComboToDatas(dbcValorisationSelect,
                "prdNomCodeProduit0001", "prdNoEnreg");
        }

        private void LoadDbcProduitQualification(System.Data.SqlClient.SqlConnection sqlConnection)
        {
            //-- Contrle des produits de type Tarifs missions
            var strSelProdCatTemp = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            var enumCodeProduitSaisieTemp = new ConstantsTypes.EnumCodeProduitSaisie();

            strSelProdCatTemp.Initialize();
            CopyDatasToStruSelProdCatFrm(ref strSelProdCatTemp, "T");
            gbValider = false;
            clsChoixProduit01QualificationFrm.clsStruTableProduit01Prd.RazStruTablesPrd();
            RazStructTables.RazStruTableCategorieFamille(clsChoixProduit01QualificationFrm.strCafPrd);
            enumCodeProduitSaisieTemp = ConstantsTypes.EnumCodeProduitSaisie.Libelle;

            clsForDataComboQualification.LoadDatas(sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCatTemp,
                    false, 3, 3, false, null, enumCodeProduitSaisieTemp, false, null, null), "Produits");

            clsForDataComboQualification.ConnectDbComboToDatas(dbcQualificationSelect,
                "prdNomCodeProduit0001", "prdNoEnreg");
            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdQualificationVpdFrm) != 0)
            {
                dbcQualificationSelect.SelectedValue = gvlNoEnregPrdQualificationVpdFrm;
            }
        }

        private void LoadDbcCollaborateur(System.Data.SqlClient.SqlConnection sqlConnection)
        {
            string szQueryTemp;
            if (clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm == ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps
                && (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm)) > 0))
            {
                szQueryTemp = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, gviGrpColArchive, false,
                    clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm, null);
            }
            else
            {
                szQueryTemp = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, gviGrpColArchive);
            }

            clsForDataComboCollabo.LoadDatas(sqlConnection, szQueryTemp, "Collaborateurs");
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");
            if (ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboVpdFrm) != "")
            {
                dbcCollaborateur.SelectedValue = gvszCodeCollaboVpdFrm;
            }
        }

        private void LoadDbcPeriodicite(System.Data.SqlClient.SqlConnection sqlConnection)
        {
            clsForDataComboPeriodicite.LoadDatas(sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(1, 3, false), "Periodicite");
            clsForDataComboPeriodicite.ConnectDbComboToDatas(dbcPeriodicitePRIBEREL, "mbuNomCodePeriodicite001", "mbuNoEnreg");
            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregMbuVpdFrm) != 0)
            {
                dbcPeriodicitePRIBEREL.SelectedValue = gvlNoEnregMbuVpdFrm;
            }
        }

        private void AfficherDbComboCodeActiviteFrm()
        {
            if (gEnumCodeProduitSaisie == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
            {
                int lDecalageHeight;
                System.Drawing.Point pointTemp;
                System.Drawing.Size sizeTemp;

                lDecalageHeight = lblActiviteSelectLibelle.Location.Y - lblActiviteSelectCode.Location.Y;

                //-- Recalcul de la position des controles et redimmensionnement de la fenetre
                pointTemp = lblActiviteSelectCode.Location; // copie de la postion du contrle affich
                lblActiviteSelectLibelle.Location = pointTemp; // Positionnement du controle non affich sur le controle affich
                lblActiviteSelectLibelle.Text = "Activité"; // Comme il s'agit d'un lbl, on ftxe le texte pour qu il soit valable dans les 2 cas

                lblActiviteSelectCode.Visible = false;

                pointTemp = dbcActiviteSelectCode.Location;
                dbcActiviteSelectLibelle.Location = pointTemp;
                dbcActiviteSelectCode.Visible = false;

                pointTemp = panelOtherCtrls.Location;
                pointTemp.Y = (pointTemp.Y - lDecalageHeight);
                panelOtherCtrls.Location = pointTemp;
                sizeTemp = Size;
                sizeTemp.Height = (sizeTemp.Height - lDecalageHeight);
                Size = sizeTemp;
            }
        }

        private void FrmPriberelLettMiss02_Load(object sender, EventArgs e)
        {
            gbLoadFormFrm = true;
            gbOnValidatedDbComboCode = false;
            gbOnValidatedDbComboLibelle = false;
            
            gbValider = false;

            //-- Recherche du champ de la table Activité pour l'affectation de l'activité renvoyée
            gszFieldNameActForDbCombo = RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg,
                ConstantsTypes.EnumSaisieCodeActivite.LettreMission, ref gEnumCodeProduitSaisie);
            //-- On modifie affichage du formulaire en fonction du type de produit (Code / Libell)
            AfficherDbComboCodeActiviteFrm();

            System.Data.SqlClient.SqlConnection sqlConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnection, 3);

            LoadDbcCollaborateur(sqlConnection);
            LoadDbcPeriodicite(sqlConnection);
            LoadDbcProduitValorisation(sqlConnection);
            LoadDbcProduitQualification(sqlConnection);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnection);

            loadDbComboLibelleActiviteFrm(1);
            loadDbComboLibelleActiviteFrm(2);

            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdActiviteVpdFrm) != 0)
            {
                dbcActiviteSelectCode.SelectedValue = gvlNoEnregPrdActiviteVpdFrm;
                dbcActiviteSelectLibelle.SelectedValue = gvlNoEnregPrdActiviteVpdFrm;
            }

            gbLoadFormFrm = false;
            gbOnValidatedDbComboCode = true;
            gbOnValidatedDbComboLibelle = true;
        }

        private void FrmPriberelLettMiss02_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void AbortAndCloseForm()
        {
            gvlMbuNoEnregResFrm = null;
            gszCodeCollaboResFrm = "";
            Close();
        }

        private void OnValidateFrm()
        {
            Tables.TableProduits tabProduits = new Tables.TableProduits();
            Tables.TableProduitTer tabProduitTer = new Tables.TableProduitTer();
            Tables.TableProduitAutre tabProduitAutre = new Tables.TableProduitAutre();
            Tables.TablePeriodicite tabPeriodicite = new Tables.TablePeriodicite();
            Tables.TableCollaborateurs tabCollaborateurs = new Tables.TableCollaborateurs();

            gbValider = true;

            //-- Lecture table Collaborateurs
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            gszCodeCollaboResFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
            tabCollaborateurs.vszColCodeCollabo = gszCodeCollaboResFrm;

            if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, tabCollaborateurs) == false)
            {
                if (gbCollaboObligatoireFrm)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur", this.Text);
                    gbValider = false;
                }
            }
            gvlColNoEnregResFrm = tabCollaborateurs.vlColNoEnreg;
            gszCodeCollaboResFrm = tabCollaborateurs.vszColCodeCollabo;
            gszNomCollaboResFrm = tabCollaborateurs.vszColNomCollabo;
            gszColGuidResFrm = tabCollaborateurs.vszColGuid;

            //-- Lecture table Produits (activité)
            if (gbValider)
            {
                clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectLibelle), true, true);
                tabProduits.vlPrdNoEnreg = clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;

                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(ArgumentsDAO.strArg,
                    tabProduits, tabProduitTer, tabProduitAutre))
                {
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une activité", this.Text);
                    gbValider = false;
                }

                clsChoixProduit01ActiviteFrm.LoadElementsResFrm(ArgumentsDAO.strArg);
            }

            //-- Lecture table Produits (valorisation)
            if (gbValider)
            {
                clsChoixProduit01ValorisationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcValorisationSelect), true, true);
                tabProduits.vlPrdNoEnreg = clsChoixProduit01ValorisationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;

                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(ArgumentsDAO.strArg,
                    tabProduits, tabProduitTer, tabProduitAutre))
                {
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une valorisation", this.Text);
                    gbValider = false;
                }

                clsChoixProduit01ValorisationFrm.LoadElementsResFrm(ArgumentsDAO.strArg);
            }

            //-- Lecture table Produits (qualification)
            if (gbValider)
            {
                clsChoixProduit01QualificationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcQualificationSelect), true, true);
                tabProduits.vlPrdNoEnreg = clsChoixProduit01QualificationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;

                if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(ArgumentsDAO.strArg,
                    tabProduits, tabProduitTer, tabProduitAutre))
                {
                    if ((ClassesDAO.CopyLibrary.lNullZero(tabCollaborateurs.vlColNoEnregPrd) != 0)
                        && (ClassesDAO.CopyLibrary.lNullZero(tabProduits.vlPrdNoEnreg) !=
                        ClassesDAO.CopyLibrary.lNullZero(tabCollaborateurs.vlColNoEnregPrd)))
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "La qualification choisie ne correspond pas à celle du collaborateur", this.Text);
                        gbValider = false;
                    }
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une qualification", this.Text);
                    gbValider = false;
                }

                clsChoixProduit01QualificationFrm.LoadElementsResFrm(ArgumentsDAO.strArg);
            }
            
            //-- Lecture table Periodicite
            if (gbValider)
            {
                gvlMbuNoEnregResFrm =
                    ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPeriodicitePRIBEREL), true, true);
                tabPeriodicite.vlMbuNoEnreg = gvlMbuNoEnregResFrm;

                if (ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(ArgumentsDAO.strArg, tabPeriodicite))
                {
                    // OK pas d'erreur
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une périodicité", this.Text);
                    gbValider = false;
                }
                gvlMbuNoEnregResFrm = tabPeriodicite.vlMbuNoEnreg;
                gszCodePeriodiciteResFrm = tabPeriodicite.vszMbuCodePeriodicite;
                gszLibellePeriodiciteResFrm = tabPeriodicite.vszMbuLibellePeriodicite;
                gszMbuGuidResFrm = tabPeriodicite.vszMbuGuid;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            if (gbValider)
            {
                Close();
            }
        }

        /// <summary>Validation par la touche ENTREE (dans une list), sorrie par la touche ECHAP</summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) OnValidateFrm();
            if (e.KeyCode == Keys.Escape) AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) AbortAndCloseForm();
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcActiviteSelectCode_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcActiviteSelectLibelle_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCollaborateur_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcPeriodicitePRIBEREL_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcValorisationSelect_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcQualificationSelect_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            Tables.TableCollaborateurs tabCollaborateurs = new Tables.TableCollaborateurs();
            if (!gbLoadFormFrm)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
                tabCollaborateurs.vszColCodeCollabo = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
                if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, tabCollaborateurs))
                {
                    dbcQualificationSelect.SelectedValue = tabCollaborateurs.vlColNoEnregPrd;
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        private void dbcQualificationSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            Tables.TableCollaborateurs tabCollaborateurs = new Tables.TableCollaborateurs();
            if (!gbLoadFormFrm)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
                tabCollaborateurs.vszColCodeCollabo = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
                if (ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, tabCollaborateurs)
                    && (ClassesDAO.CopyLibrary.lNullZero(tabCollaborateurs.vlColNoEnregPrd) != 0)
                    && (ClassesDAO.CopyLibrary.lNullZero(
                        ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcQualificationSelect), true, true))
                        != ClassesDAO.CopyLibrary.lNullZero(tabCollaborateurs.vlColNoEnregPrd)))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "La qualification choisie ne correspond pas à celle du collaborateur", this.Text);
                    dbcQualificationSelect.SelectedValue = tabCollaborateurs.vlColNoEnregPrd;
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        private void loadDbComboActiviteCodeOrLibelleFrm(ref ClsForDataCombo clsForDataComboProdSelActArg,
            ref ComboBox dbcProduitSelActAffecterArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
        {
            //-- Contrle des produits de type Activités
            var strSelProdCatTemp = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            strSelProdCatTemp.Initialize();
            CopyDatasToStruSelProdCatFrm(ref strSelProdCatTemp, "TP");
            gbValider = false;
            clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.RazStruTablesPrd();
            RazStructTables.RazStruTableCategorieFamille(clsChoixProduit01ActiviteFrm.strCafPrd);

            System.Data.SqlClient.SqlConnection sqlConnection = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnection, 3);
            clsForDataComboProdSelActArg.LoadDatas(sqlConnection,
                RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(
                    strSelProdCatTemp, false, gviChoixLettreMissionActiviteFrm, gviChoixVerrouProduitActiviteFrm,
                    gbWithProduitNullActiviteFrm, null, enumCodeProduitSaisieArg, false, null, null), "Produits");

            clsForDataComboProdSelActArg.ConnectDbComboToDatas(dbcProduitSelActAffecterArg,
                RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieArg), "prdNoEnreg");
            
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnection);
        }

        private void loadDbComboLibelleActiviteFrm(int lNoDbComboArg)
        {
            var enumCodeProduitSaisieTemp = new ConstantsTypes.EnumCodeProduitSaisie();

            switch (lNoDbComboArg)
            {
                case 1:
                    enumCodeProduitSaisieTemp = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
                    loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteCode,
                        ref dbcActiviteSelectCode, enumCodeProduitSaisieTemp);
                    break;
                case 2:
                    enumCodeProduitSaisieTemp = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
                    loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteLibelle,
                        ref dbcActiviteSelectLibelle, enumCodeProduitSaisieTemp);
                    break;
            }
        }

        private void AfterChangedValueOnDbComboLibelleFrm()
        {
            if (!gbLoadFormFrm)
            {
                if (gbOnValidatedDbComboLibelle == true)
                {
                    gbOnValidatedDbComboCode = false;
                    string szContenuDbc = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectLibelle);
                    if (ClassesDAO.CopyLibrary.szNullVide(szContenuDbc) == "")
                    {
                        loadDbComboLibelleActiviteFrm(1);
                    }
                    else
                    {
                        dbcActiviteSelectCode.SelectedValue = dbcActiviteSelectLibelle.SelectedValue;
                    }
                    gbOnValidatedDbComboCode = true;
                }
            }
        }

        private void AfterChangedValueOnDbComboCodeFrm()
        {
            if (!gbLoadFormFrm)
            {
                if (gbOnValidatedDbComboCode == true)
                {
                    gbOnValidatedDbComboLibelle = false;
                    string szContenuDbc = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectCode);
                    if (ClassesDAO.CopyLibrary.szNullVide(szContenuDbc) == "")
                    {
                        loadDbComboLibelleActiviteFrm(2);
                    }
                    else
                    {
                        dbcActiviteSelectLibelle.SelectedValue = dbcActiviteSelectCode.SelectedValue;
                    }
                    gbOnValidatedDbComboLibelle = true;
                }
            }
        }

        private void dbcActiviteSelectLibelle_SelectedValueChanged(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }

        private void dbcActiviteSelectCode_SelectedValueChanged(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }

        private void dbcActiviteSelectLibelle_Validated(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboLibelleFrm();
        }

        private void dbcActiviteSelectCode_Validated(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dbcPeriodicitePRIBEREL = new ComboBox();
            this.Label2 = new Label();
            this.lblActiviteSelectLibelle = new Label();
            this.dbcActiviteSelectLibelle = new ComboBox();
            this.Label4 = new Label();
            this.dbcCollaborateur = new ComboBox();
            this.dbcQualificationSelect = new ComboBox();
            this.Label19 = new Label();
            this.cmdAnnuler = new Button();
            this.cmdValider = new Button();
            this.Label3 = new Label();
            this.dbcValorisationSelect = new ComboBox();
            this.lblActiviteSelectCode = new Label();
            this.dbcActiviteSelectCode = new ComboBox();
            this.panelOtherCtrls = new Panel();
            this.panelOtherCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbcPeriodicitePRIBEREL
            // 
            this.dbcPeriodicitePRIBEREL.FormattingEnabled = true;
            this.dbcPeriodicitePRIBEREL.Location = new System.Drawing.Point(106, 3);
            this.dbcPeriodicitePRIBEREL.Name = "dbcPeriodicitePRIBEREL";
            this.dbcPeriodicitePRIBEREL.Size = new System.Drawing.Size(335, 21);
            this.dbcPeriodicitePRIBEREL.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 6);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(56, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Périodicité";
            // 
            // lblActiviteSelectLibelle
            // 
            this.lblActiviteSelectLibelle.AutoSize = true;
            this.lblActiviteSelectLibelle.Location = new System.Drawing.Point(16, 44);
            this.lblActiviteSelectLibelle.Name = "lblActiviteSelectLibelle";
            this.lblActiviteSelectLibelle.Size = new System.Drawing.Size(74, 13);
            this.lblActiviteSelectLibelle.TabIndex = 7;
            this.lblActiviteSelectLibelle.Text = "Libellé activité";
            // 
            // dbcActiviteSelectLibelle
            // 
            this.dbcActiviteSelectLibelle.FormattingEnabled = true;
            this.dbcActiviteSelectLibelle.Location = new System.Drawing.Point(114, 41);
            this.dbcActiviteSelectLibelle.Name = "dbcActiviteSelectLibelle";
            this.dbcActiviteSelectLibelle.Size = new System.Drawing.Size(335, 21);
            this.dbcActiviteSelectLibelle.TabIndex = 8;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(8, 89);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(65, 13);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Qualification";
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(106, 59);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(335, 21);
            this.dbcCollaborateur.TabIndex = 5;
            // 
            // dbcQualificationSelect
            // 
            this.dbcQualificationSelect.FormattingEnabled = true;
            this.dbcQualificationSelect.Location = new System.Drawing.Point(106, 86);
            this.dbcQualificationSelect.Name = "dbcQualificationSelect";
            this.dbcQualificationSelect.Size = new System.Drawing.Size(335, 21);
            this.dbcQualificationSelect.TabIndex = 7;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(8, 62);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(69, 13);
            this.Label19.TabIndex = 4;
            this.Label19.Text = "Collaborateur";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(247, 116);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 9;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(106, 116);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 8;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 33);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(61, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Valorisation";
            // 
            // dbcValorisationSelect
            // 
            this.dbcValorisationSelect.FormattingEnabled = true;
            this.dbcValorisationSelect.Location = new System.Drawing.Point(106, 30);
            this.dbcValorisationSelect.Name = "dbcValorisationSelect";
            this.dbcValorisationSelect.Size = new System.Drawing.Size(335, 21);
            this.dbcValorisationSelect.TabIndex = 3;
            // 
            // lblActiviteSelectCode
            // 
            this.lblActiviteSelectCode.AutoSize = true;
            this.lblActiviteSelectCode.Location = new System.Drawing.Point(16, 17);
            this.lblActiviteSelectCode.Name = "lblActiviteSelectCode";
            this.lblActiviteSelectCode.Size = new System.Drawing.Size(69, 13);
            this.lblActiviteSelectCode.TabIndex = 5;
            this.lblActiviteSelectCode.Text = "Code activité";
            // 
            // dbcActiviteSelectCode
            // 
            this.dbcActiviteSelectCode.FormattingEnabled = true;
            this.dbcActiviteSelectCode.Location = new System.Drawing.Point(114, 14);
            this.dbcActiviteSelectCode.Name = "dbcActiviteSelectCode";
            this.dbcActiviteSelectCode.Size = new System.Drawing.Size(335, 21);
            this.dbcActiviteSelectCode.TabIndex = 6;
            // 
            // panelOtherCtrls
            // 
            this.panelOtherCtrls.Controls.Add(this.dbcPeriodicitePRIBEREL);
            this.panelOtherCtrls.Controls.Add(this.Label4);
            this.panelOtherCtrls.Controls.Add(this.dbcCollaborateur);
            this.panelOtherCtrls.Controls.Add(this.dbcQualificationSelect);
            this.panelOtherCtrls.Controls.Add(this.Label19);
            this.panelOtherCtrls.Controls.Add(this.cmdAnnuler);
            this.panelOtherCtrls.Controls.Add(this.cmdValider);
            this.panelOtherCtrls.Controls.Add(this.Label3);
            this.panelOtherCtrls.Controls.Add(this.Label2);
            this.panelOtherCtrls.Controls.Add(this.dbcValorisationSelect);
            this.panelOtherCtrls.Location = new System.Drawing.Point(8, 68);
            this.panelOtherCtrls.Name = "panelOtherCtrls";
            this.panelOtherCtrls.Size = new System.Drawing.Size(453, 149);
            this.panelOtherCtrls.TabIndex = 9;
            // 
            // FrmPriberelLettMiss02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 230);
            this.Controls.Add(this.lblActiviteSelectLibelle);
            this.Controls.Add(this.dbcActiviteSelectLibelle);
            this.Controls.Add(this.lblActiviteSelectCode);
            this.Controls.Add(this.dbcActiviteSelectCode);
            this.Controls.Add(this.panelOtherCtrls);
            this.Name = "FrmPriberelLettMiss02";
            this.Text = "Lettre de mission : ajout d'une activité";
            this.panelOtherCtrls.ResumeLayout(false);
            this.panelOtherCtrls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
