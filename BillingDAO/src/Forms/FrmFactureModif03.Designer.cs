using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public class FrmFactureModif03 : System.Windows.Forms.Form
    {
        public BillingDAO.ConstantsTypes.StruFiltreProLfa gStrFiltreProLfaVpdFrm;

        public BillingDAO.ConstantsTypes.StruGrdProLfa gStrGrdProLfaVpdFrm;

        public BillingDAO.ConstantsTypes.StruFiltreProLfa gStrFiltreProLfaResFrm;

        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboEntiteSelMis;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboGrpFactSelMis;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDossierSelMis;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMissionSelMis;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMillesimeSelMil;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboRspDosOld;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboExpSignDos;

        private bool gbLoadFormFrm;
        private System.ComponentModel.IContainer components;
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public FrmFactureModif03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            //constructor.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsForDataComboEntiteSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeSelMil = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboRspDosOld = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboExpSignDos = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += (sender, e) => FrmChoixTypeFacture01_Load(sender, e);

            this.cmdAnnuler.Click += (sender, e) => cmdAnnuler_Click(sender, e);
            this.cmdAnnuler.KeyDown += (sender, e) => cmdAnnuler_KeyDown(sender, e);
            this.cmdValider.Click += (sender, e) => cmdValider_Click(sender, e);
        }


        private void LoadDbComboEntiteFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelBvt = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.Dossiers.ClsChoixDossier03 clsChoixDossier03Bvt = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);

            clsChoixDossier03Bvt.RazElementsForResultat();
            clsChoixDossier03Bvt.gbWithDossierNullVpdFrm = true;

            strPlannCollPriberelBvt.Initialize();
            strPlannCollPriberelBvt.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelBvt.vszCodeApplicationForTba = ArgumentsDAO.strArg.GetCodeApplicationTbaFrm();

            System.Data.SqlClient.SqlConnection tmpCnx = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref tmpCnx, 3);

            clsForDataComboEntiteSelMis.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlEntites(true, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist), "Dossiers");
            clsForDataComboEntiteSelMis.ConnectDbComboToDatas(dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);

            clsForDataComboGrpFactSelMis.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, true), "Groupes");
            clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg", null);

            clsForDataComboDossierSelMis.LoadDatas(tmpCnx, clsChoixDossier03Bvt.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierSelMis.ConnectDbComboToDatas(dbcDossierClientSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);
            dbcDossierClientSelMis.MaxDropDownItems = 15;

            clsForDataComboMissionSelMis.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            clsForDataComboMissionSelMis.ConnectDbComboToDatas(dbcCodeLibelleMissionSelMis, "micLibCodeMission001", "micNoEnreg", null);

            clsForDataComboMillesimeSelMil.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMillesimeSelMil.ConnectDbComboToDatas(dbcMillesimeSelMil, "mimCodeMillesime001", "mimNoEnreg", null);

            clsForDataComboRspDosOld.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
            clsForDataComboRspDosOld.ConnectDbComboToDatas(dbcDosResponsableDossierOld, "colNomCodeCollabo0001", "dosResponsableDossier", null);

            clsForDataComboExpSignDos.LoadDatas(tmpCnx, RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
            clsForDataComboExpSignDos.ConnectDbComboToDatas(dbcDosExpertComptable, "colNomCodeCollabo0001", "colNoEnreg", null);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(tmpCnx);

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregDosResFrm)) dbcDossierClientSelMis.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregDosResFrm;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregEntResFrm)) dbcCodeEntiteSelMis.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregEntResFrm;
        }

        private void FrmChoixTypeFacture01_Load(object sender, EventArgs e)
        {
            bool gbHideDossierOnly = false;

            gbLoadFormFrm = true;
            gStrFiltreProLfaResFrm.bValiderResFrm = false;

            this.optLignesProdFactFromLigneFacture.CheckedChanged += new System.EventHandler(this.optLignesProdFact_CheckedChanged);
            this.optLignesProdFactFromFacture.CheckedChanged += new System.EventHandler(this.optLignesProdFact_CheckedChanged);
            this.optLignesProdToutes.CheckedChanged += new System.EventHandler(this.optLignesProdFact_CheckedChanged);

            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);

            this.optLignesProdFactFromLigneFacture.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.optLignesProdFactFromFacture.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.optLignesProdToutes.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.grpSelectionMission.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.grpChoixLignesProduction.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);

            this.txtDateDebut.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.txtDateFin.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);

            this.dbcCodeEntiteSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcGroupeFacturationSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcDossierClientSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcCodeLibelleMissionSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcMillesimeSelMil.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcDosResponsableDossierOld.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);
            this.dbcDosExpertComptable.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownOnListAndValider);

            this.txtDateDebut.Validating += new System.ComponentModel.CancelEventHandler(txtDateDebutFin_Validating);
            this.txtDateFin.Validating += new System.ComponentModel.CancelEventHandler(txtDateDebutFin_Validating);

            switch (gStrFiltreProLfaVpdFrm.enumOpenFrmFactureModif02VpdFrm)
            {
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif02.ProductionLignes:
                    this.grpChoixLignesProduction.Visible = false;
                    gbHideDossierOnly = true;
                    break;
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif02.LigneFacture:
                    //option par défaut sélectionnée lors de la création du control
                    break;
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif02.Facture:
                    break;
            }

            switch (gStrFiltreProLfaVpdFrm.enumOpenFrmFactureModif03ResFrm)
            {
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture:
                    this.optLignesProdFactFromLigneFacture.Checked = true;
                    break;
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.Facture:
                    this.optLignesProdFactFromFacture.Checked = true;
                    break;
                case BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes:
                    this.optLignesProdToutes.Checked = true;
                    break;
            }
            GetStateForOptLignesProdFactFrm(true);

            if (gbHideDossierOnly)
            {

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregGrpResFrm)) this.dbcGroupeFacturationSelMis.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregGrpResFrm;
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregMicResFrm)) this.dbcCodeLibelleMissionSelMis.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregMicResFrm;
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregMimResFrm)) this.dbcMillesimeSelMil.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregMimResFrm;
                if (ClassesDAO.CopyLibrary.szNullVide(gStrFiltreProLfaVpdFrm.vszCodeRspDossier) != "") this.dbcDosResponsableDossierOld.SelectedValue = gStrFiltreProLfaVpdFrm.vszCodeRspDossier;
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(gStrFiltreProLfaVpdFrm.vlNoEnregColExpSignataire)) this.dbcDosExpertComptable.SelectedValue = gStrFiltreProLfaVpdFrm.vlNoEnregColExpSignataire;
            }

            //si pas de grd alors grp invisible
            if (ClassesDAO.CopyLibrary.lNullZero(gStrGrdProLfaVpdFrm.vlNoEnregFacVpdFrm) == 0) this.grpChoixLignesProduction.Visible = false;

            gStrFiltreProLfaResFrm = new BillingDAO.ConstantsTypes.StruFiltreProLfa();
            gStrFiltreProLfaResFrm.Initialize();

            gbLoadFormFrm = false;
        }

        private void AbortAndCloseForm()
        {
            gStrFiltreProLfaResFrm.bValiderResFrm = false;
            this.Close();
        }

        private void OnValidateFrm()
        {
            gStrFiltreProLfaResFrm.bValiderResFrm = true;
            ControlDatesFrm();
            
            gStrFiltreProLfaResFrm.vlNoEnregEntResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteSelMis), true, true);
            gStrFiltreProLfaResFrm.vlNoEnregGrpResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationSelMis), true, true);
            gStrFiltreProLfaResFrm.vlNoEnregDosResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDossierClientSelMis), true, true);
            gStrFiltreProLfaResFrm.vlNoEnregMicResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeLibelleMissionSelMis), true, true);
            gStrFiltreProLfaResFrm.vlNoEnregMimResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeSelMil), true, true);
            gStrFiltreProLfaResFrm.vlNoEnregColExpSignataire = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosExpertComptable), true, true);
            gStrFiltreProLfaResFrm.vszCodeRspDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDosResponsableDossierOld);

            if (this.optLignesProdFactFromLigneFacture.Checked) gStrFiltreProLfaResFrm.enumOpenFrmFactureModif03ResFrm = BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture;
            if (this.optLignesProdFactFromFacture.Checked) gStrFiltreProLfaResFrm.enumOpenFrmFactureModif03ResFrm = BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.Facture;
            if (this.optLignesProdToutes.Checked)
            {
                gStrFiltreProLfaResFrm.enumOpenFrmFactureModif03ResFrm = BillingDAO.ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes;

                if (ClassesDAO.CopyLibrary.lNullZero(gStrFiltreProLfaResFrm.vlNoEnregDosResFrm) == 0)
                {
                    const string MsgInfoConst = "Aucun dossier n'a été sélectionné.";
                    ClassesDAO.CopyLibrary.DialogMess(true, MsgInfoConst, "Orvane Gestion Cabinet Experts");
                    gStrFiltreProLfaResFrm.bValiderResFrm = false;
                }
            }

            //si validation on ferme
            if (gStrFiltreProLfaResFrm.bValiderResFrm)
            {
                this.Close();
            }
        }

        private void cmdAnnuler_Click(Object sender, EventArgs e)
        {
            this.AbortAndCloseForm();
        }

        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            this.OnValidateFrm();
        }

        private void KeyDownOnListAndValider(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.OnValidateFrm();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.AbortAndCloseForm();
            }
        }

        private void ControlDatesFrm()
        {
            System.DateTime? vDateDebutBvt = default(System.DateTime?);
            System.DateTime? vDateFinBvt = default(System.DateTime?);

            // Date de début
            vDateDebutBvt = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut.Text, true));

            // Date de fin
            vDateFinBvt = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin.Text, true));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinBvt) && !ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutBvt) && ClassesDAO.CopyLibrary.iCompDate(vDateDebutBvt, vDateFinBvt) < 0)
            {
                txtDateDebut.Text = "";
                txtDateFin.Text = "";
                vDateDebutBvt = null;
                vDateFinBvt = null;
            }

            gStrFiltreProLfaResFrm.vDateDebut = vDateDebutBvt;
            gStrFiltreProLfaResFrm.vDateFin = vDateFinBvt;
        }

        private void txtDateDebutFin_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            ControlDatesFrm();
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void SetEnableCtrlFrm(bool bEnableArg, bool bLoadDbcArg)
        {
            //bEnableArg = True ---> type de filtre
            grpSelectionMission.Enabled = bEnableArg;
            this.txtDateDebut.Enabled = bEnableArg;
            this.txtDateFin.Enabled = bEnableArg;

            if (!(bEnableArg) || bLoadDbcArg)
            {
                LoadDbComboEntiteFrm();
                this.txtDateDebut.Text = "";
                this.txtDateFin.Text = "";
            }

            if (bEnableArg)
            {
                this.txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(gStrFiltreProLfaVpdFrm.vDateDebut);
                this.txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(gStrFiltreProLfaVpdFrm.vDateFin);
            }
        }
        private void GetStateForOptLignesProdFactFrm(bool bLoadDbcArg)
        {
            //sélection d'une option

            if (optLignesProdFactFromLigneFacture.Checked) SetEnableCtrlFrm(false, bLoadDbcArg);
            if (optLignesProdFactFromFacture.Checked) SetEnableCtrlFrm(false, bLoadDbcArg);
            if (optLignesProdToutes.Checked) SetEnableCtrlFrm(true, bLoadDbcArg);
        }

        private void optLignesProdFact_CheckedChanged(Object sender, EventArgs e)
        {
            if (!gbLoadFormFrm)
            {
                GetStateForOptLignesProdFactFrm(false);
            }
        }


        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.ComboBox dbcDosExpertComptable;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.GroupBox grpSelectionMission;
        internal System.Windows.Forms.ComboBox dbcDosResponsableDossierOld;
        internal System.Windows.Forms.ComboBox dbcCodeLibelleMissionSelMis;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteSelMis;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label lblDbcCodeLibelleMissionSelMis;
        internal System.Windows.Forms.ComboBox dbcDossierClientSelMis;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.ComboBox dbcMillesimeSelMil;
        internal System.Windows.Forms.MaskedTextBox txtDateDebut;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.GroupBox grpChoixLignesProduction;
        internal System.Windows.Forms.RadioButton optLignesProdToutes;
        internal System.Windows.Forms.RadioButton optLignesProdFactFromLigneFacture;
        internal System.Windows.Forms.RadioButton optLignesProdFactFromFacture;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.MaskedTextBox txtDateFin;

        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.grpSelectionMission = new System.Windows.Forms.GroupBox();
            this.dbcDosResponsableDossierOld = new System.Windows.Forms.ComboBox();
            this.dbcCodeLibelleMissionSelMis = new System.Windows.Forms.ComboBox();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbcCodeEntiteSelMis = new System.Windows.Forms.ComboBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.lblDbcCodeLibelleMissionSelMis = new System.Windows.Forms.Label();
            this.dbcDossierClientSelMis = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.dbcMillesimeSelMil = new System.Windows.Forms.ComboBox();
            this.txtDateDebut = new System.Windows.Forms.MaskedTextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.grpChoixLignesProduction = new System.Windows.Forms.GroupBox();
            this.optLignesProdToutes = new System.Windows.Forms.RadioButton();
            this.optLignesProdFactFromLigneFacture = new System.Windows.Forms.RadioButton();
            this.optLignesProdFactFromFacture = new System.Windows.Forms.RadioButton();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtDateFin = new System.Windows.Forms.MaskedTextBox();
            this.grpSelectionMission.SuspendLayout();
            this.grpChoixLignesProduction.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(326, 362);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 15;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(136, 362);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 14;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;

            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(17, 181);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(85, 13);
            this.Label10.TabIndex = 14;
            this.Label10.Text = "Expert signataire";
            // 
            // dbcDosExpertComptable
            // 
            this.dbcDosExpertComptable.FormattingEnabled = true;
            this.dbcDosExpertComptable.Location = new System.Drawing.Point(223, 178);
            this.dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            this.dbcDosExpertComptable.Size = new System.Drawing.Size(307, 21);
            this.dbcDosExpertComptable.TabIndex = 15;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(17, 154);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(105, 13);
            this.Label17.TabIndex = 12;
            this.Label17.Text = "Responsable dossier";
            // 
            // grpSelectionMission
            // 
            this.grpSelectionMission.Controls.Add(this.Label10);
            this.grpSelectionMission.Controls.Add(this.dbcDosExpertComptable);
            this.grpSelectionMission.Controls.Add(this.Label17);
            this.grpSelectionMission.Controls.Add(this.dbcDosResponsableDossierOld);
            this.grpSelectionMission.Controls.Add(this.dbcCodeLibelleMissionSelMis);
            this.grpSelectionMission.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpSelectionMission.Controls.Add(this.Label16);
            this.grpSelectionMission.Controls.Add(this.dbcCodeEntiteSelMis);
            this.grpSelectionMission.Controls.Add(this.Label15);
            this.grpSelectionMission.Controls.Add(this.Label19);
            this.grpSelectionMission.Controls.Add(this.lblDbcCodeLibelleMissionSelMis);
            this.grpSelectionMission.Controls.Add(this.dbcDossierClientSelMis);
            this.grpSelectionMission.Controls.Add(this.Label18);
            this.grpSelectionMission.Controls.Add(this.dbcMillesimeSelMil);
            this.grpSelectionMission.Location = new System.Drawing.Point(12, 47);
            this.grpSelectionMission.Name = "grpSelectionMission";
            this.grpSelectionMission.Size = new System.Drawing.Size(549, 209);
            this.grpSelectionMission.TabIndex = 12;
            this.grpSelectionMission.TabStop = false;
            this.grpSelectionMission.Text = "Sélection des missions";
            // 
            // dbcDosResponsableDossierOld
            // 
            this.dbcDosResponsableDossierOld.FormattingEnabled = true;
            this.dbcDosResponsableDossierOld.Location = new System.Drawing.Point(223, 151);
            this.dbcDosResponsableDossierOld.Name = "dbcDosResponsableDossierOld";
            this.dbcDosResponsableDossierOld.Size = new System.Drawing.Size(307, 21);
            this.dbcDosResponsableDossierOld.TabIndex = 13;
            // 
            // dbcCodeLibelleMissionSelMis
            // 
            this.dbcCodeLibelleMissionSelMis.FormattingEnabled = true;
            this.dbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(223, 98);
            this.dbcCodeLibelleMissionSelMis.Name = "dbcCodeLibelleMissionSelMis";
            this.dbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeLibelleMissionSelMis.TabIndex = 7;
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(223, 44);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 3;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(17, 48);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Groupe de facturation";
            // 
            // dbcCodeEntiteSelMis
            // 
            this.dbcCodeEntiteSelMis.FormattingEnabled = true;
            this.dbcCodeEntiteSelMis.Location = new System.Drawing.Point(223, 19);
            this.dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            this.dbcCodeEntiteSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeEntiteSelMis.TabIndex = 1;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(17, 126);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(49, 13);
            this.Label15.TabIndex = 8;
            this.Label15.Text = "Millésime";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(17, 22);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(34, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Entité";
            // 
            // lblDbcCodeLibelleMissionSelMis
            // 
            this.lblDbcCodeLibelleMissionSelMis.AutoSize = true;
            this.lblDbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(17, 100);
            this.lblDbcCodeLibelleMissionSelMis.Name = "lblDbcCodeLibelleMissionSelMis";
            this.lblDbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(42, 13);
            this.lblDbcCodeLibelleMissionSelMis.TabIndex = 6;
            this.lblDbcCodeLibelleMissionSelMis.Text = "Mission";
            // 
            // dbcDossierClientSelMis
            // 
            this.dbcDossierClientSelMis.FormattingEnabled = true;
            this.dbcDossierClientSelMis.Location = new System.Drawing.Point(223, 71);
            this.dbcDossierClientSelMis.Name = "dbcDossierClientSelMis";
            this.dbcDossierClientSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcDossierClientSelMis.TabIndex = 5;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(17, 74);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(42, 13);
            this.Label18.TabIndex = 4;
            this.Label18.Text = "Dossier";
            // 
            // dbcMillesimeSelMil
            // 
            this.dbcMillesimeSelMil.FormattingEnabled = true;
            this.dbcMillesimeSelMil.Location = new System.Drawing.Point(223, 124);
            this.dbcMillesimeSelMil.Name = "dbcMillesimeSelMil";
            this.dbcMillesimeSelMil.Size = new System.Drawing.Size(307, 21);
            this.dbcMillesimeSelMil.TabIndex = 9;
            // 
            // txtDateDebut
            // 
            this.txtDateDebut.Location = new System.Drawing.Point(130, 11);
            this.txtDateDebut.Mask = "00/00/0000";
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut.TabIndex = 9;
            this.txtDateDebut.ValidatingType = typeof(System.DateTime);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(29, 14);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(60, 13);
            this.Label11.TabIndex = 8;
            this.Label11.Text = "Date début";
            // 
            // grpChoixLignesProduction
            // 
            this.grpChoixLignesProduction.Controls.Add(this.optLignesProdToutes);
            this.grpChoixLignesProduction.Controls.Add(this.optLignesProdFactFromLigneFacture);
            this.grpChoixLignesProduction.Controls.Add(this.optLignesProdFactFromFacture);
            this.grpChoixLignesProduction.Location = new System.Drawing.Point(12, 262);
            this.grpChoixLignesProduction.Name = "grpChoixLignesProduction";
            this.grpChoixLignesProduction.Size = new System.Drawing.Size(549, 92);
            this.grpChoixLignesProduction.TabIndex = 13;
            this.grpChoixLignesProduction.TabStop = false;
            this.grpChoixLignesProduction.Text = "Choix des lignes de production";
            // 
            // optLignesProdToutes
            // 
            this.optLignesProdToutes.AutoSize = true;
            this.optLignesProdToutes.Location = new System.Drawing.Point(11, 65);
            this.optLignesProdToutes.Name = "optLignesProdToutes";
            this.optLignesProdToutes.Size = new System.Drawing.Size(172, 17);
            this.optLignesProdToutes.TabIndex = 2;
            this.optLignesProdToutes.Text = "Toutes les lignes de production";
            this.optLignesProdToutes.UseVisualStyleBackColor = true;
            // 
            // optLignesProdFactFromLigneFacture
            // 
            this.optLignesProdFactFromLigneFacture.AutoSize = true;
            this.optLignesProdFactFromLigneFacture.Checked = true;
            this.optLignesProdFactFromLigneFacture.Location = new System.Drawing.Point(11, 19);
            this.optLignesProdFactFromLigneFacture.Name = "optLignesProdFactFromLigneFacture";
            this.optLignesProdFactFromLigneFacture.Size = new System.Drawing.Size(253, 17);
            this.optLignesProdFactFromLigneFacture.TabIndex = 0;
            this.optLignesProdFactFromLigneFacture.TabStop = true;
            this.optLignesProdFactFromLigneFacture.Text = "Lignes de production facturées : ligne de facture";
            this.optLignesProdFactFromLigneFacture.UseVisualStyleBackColor = true;
            // 
            // optLignesProdFactFromFacture
            // 
            this.optLignesProdFactFromFacture.AutoSize = true;
            this.optLignesProdFactFromFacture.Location = new System.Drawing.Point(11, 42);
            this.optLignesProdFactFromFacture.Name = "optLignesProdFactFromFacture";
            this.optLignesProdFactFromFacture.Size = new System.Drawing.Size(213, 17);
            this.optLignesProdFactFromFacture.TabIndex = 1;
            this.optLignesProdFactFromFacture.Text = "Lignes de production facturées : facture";
            this.optLignesProdFactFromFacture.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(273, 14);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(44, 13);
            this.Label12.TabIndex = 10;
            this.Label12.Text = "Date fin";
            // 
            // txtDateFin
            // 
            this.txtDateFin.Location = new System.Drawing.Point(376, 11);
            this.txtDateFin.Mask = "00/00/0000";
            this.txtDateFin.Name = "txtDateFin";
            this.txtDateFin.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin.TabIndex = 11;
            this.txtDateFin.ValidatingType = typeof(System.DateTime);
            // 
            // FrmFactureModif03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 403);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpSelectionMission);
            this.Controls.Add(this.txtDateDebut);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.grpChoixLignesProduction);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.txtDateFin);
            this.Name = "FrmFactureModif03";
            this.Text = "Filtrer les lignes de production";
            this.grpSelectionMission.ResumeLayout(false);
            this.grpSelectionMission.PerformLayout();
            this.grpChoixLignesProduction.ResumeLayout(false);
            this.grpChoixLignesProduction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
