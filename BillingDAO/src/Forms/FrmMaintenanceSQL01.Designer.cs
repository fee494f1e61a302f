namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL01 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceSQL01));
            tabPageRechercher = new System.Windows.Forms.TabPage();
            grpRechercher = new System.Windows.Forms.GroupBox();
            optRechercherMissionsAvecLibelleEnDouble = new System.Windows.Forms.RadioButton();
            optMissionAvecMillIncoherentPeriode = new System.Windows.Forms.RadioButton();
            optDossiersCompteClientInexistant = new System.Windows.Forms.RadioButton();
            optDossiersCompteClientExemplaireMultiple = new System.Windows.Forms.RadioButton();
            optDossiersSansMission = new System.Windows.Forms.RadioButton();
            optDossPresentsDansPlusieursGrpesFactSynthese = new System.Windows.Forms.RadioButton();
            optRechercherMissionsAvecCodeEnDouble = new System.Windows.Forms.RadioButton();
            optRechercherDossiersSansNom = new System.Windows.Forms.RadioButton();
            optReglesMissionsExemplaireMultiple = new System.Windows.Forms.RadioButton();
            optReglesForfaitAvecMontantNULL = new System.Windows.Forms.RadioButton();
            optReglesMissionAvecCategorieInconnue = new System.Windows.Forms.RadioButton();
            optMissionsPlanFacturationChevaucheBULI = new System.Windows.Forms.RadioButton();
            cmdRechercherAnomalie = new System.Windows.Forms.Button();
            optMissionsAvecMillesimeIncorrect = new System.Windows.Forms.RadioButton();
            optMissionsSansPlanFacturation = new System.Windows.Forms.RadioButton();
            optLignesFactureIdentifDiffFacture = new System.Windows.Forms.RadioButton();
            optLignesFacturesIdentifDiffLigneProd = new System.Windows.Forms.RadioButton();
            optFacturesSansLignesFacture = new System.Windows.Forms.RadioButton();
            optDossiersSiretExemplaireMultiple = new System.Windows.Forms.RadioButton();
            optDossPresentsDansPlusieursGrpesFactDetail = new System.Windows.Forms.RadioButton();
            Label31 = new System.Windows.Forms.Label();
            tabPageCorriger = new System.Windows.Forms.TabPage();
            grpCorriger = new System.Windows.Forms.GroupBox();
            Label32 = new System.Windows.Forms.Label();
            optCorrigerDossiersSansNom = new System.Windows.Forms.RadioButton();
            cmdCorriger = new System.Windows.Forms.Button();
            optSupprReglesMissionCategorieInconnue = new System.Windows.Forms.RadioButton();
            optSupprReglesForfaitAvecMontantNULL = new System.Windows.Forms.RadioButton();
            cmdLancerRegenererProduits = new System.Windows.Forms.Button();
            Label14 = new System.Windows.Forms.Label();
            Label16 = new System.Windows.Forms.Label();
            dbcCategorieChgtProd = new System.Windows.Forms.ComboBox();
            cmdChangerCodeProduit = new System.Windows.Forms.Button();
            tabPageProduitsII = new System.Windows.Forms.TabPage();
            Panel5 = new System.Windows.Forms.Panel();
            Panel13 = new System.Windows.Forms.Panel();
            txtNameFeuilleExcelProduitSuppr01 = new System.Windows.Forms.TextBox();
            Label46 = new System.Windows.Forms.Label();
            cmdChoixFileExcelProduitSuppr01 = new System.Windows.Forms.Button();
            txtPathFileNameExcelProduitSuppr01 = new System.Windows.Forms.TextBox();
            Label47 = new System.Windows.Forms.Label();
            cmdAideLancerSupprimerProduit = new System.Windows.Forms.Button();
            grpProduitSelectForSuppr = new System.Windows.Forms.GroupBox();
            dbcCodeProduitSuppr = new System.Windows.Forms.ComboBox();
            Label18 = new System.Windows.Forms.Label();
            Label20 = new System.Windows.Forms.Label();
            dbcCategorieSupprProd = new System.Windows.Forms.ComboBox();
            GroupBox6 = new System.Windows.Forms.GroupBox();
            cmdAideOpt02SupprProduitsFileExcel = new System.Windows.Forms.Button();
            opt02SupprProduitsFileExcel = new System.Windows.Forms.RadioButton();
            opt02SupprProduitJournalTraitement = new System.Windows.Forms.RadioButton();
            opt02SupprimerOneProduit = new System.Windows.Forms.RadioButton();
            cmdLancerSupprimerProduit01 = new System.Windows.Forms.Button();
            Label17 = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            tabPageProduitsIII = new System.Windows.Forms.TabPage();
            tabPageDossiersExtraits = new System.Windows.Forms.TabPage();
            Panel8 = new System.Windows.Forms.Panel();
            cmdAfficherDossiersExtraits = new System.Windows.Forms.Button();
            Label21 = new System.Windows.Forms.Label();
            Panel7 = new System.Windows.Forms.Panel();
            cmdEffacerAllDossExtraits = new System.Windows.Forms.Button();
            Label25 = new System.Windows.Forms.Label();
            Label24 = new System.Windows.Forms.Label();
            Panel6 = new System.Windows.Forms.Panel();
            cmdEffacerOneDossExtrait = new System.Windows.Forms.Button();
            Label22 = new System.Windows.Forms.Label();
            dbcDossierEffacerExtrait = new System.Windows.Forms.ComboBox();
            Label23 = new System.Windows.Forms.Label();
            Label51 = new System.Windows.Forms.Label();
            txtNewCodeCommentaire = new System.Windows.Forms.TextBox();
            Label11 = new System.Windows.Forms.Label();
            tabPageCalendriers = new System.Windows.Forms.TabPage();
            Label60 = new System.Windows.Forms.Label();
            Panel15 = new System.Windows.Forms.Panel();
            Label61 = new System.Windows.Forms.Label();
            txtNewLibelleCalendrierType02 = new System.Windows.Forms.TextBox();
            Label56 = new System.Windows.Forms.Label();
            txtNewCodeCalendrierType02 = new System.Windows.Forms.TextBox();
            Label57 = new System.Windows.Forms.Label();
            dbcCodeCalendrierTypeOld02 = new System.Windows.Forms.ComboBox();
            cmdRenommerCodeCalendrierType = new System.Windows.Forms.Button();
            Label58 = new System.Windows.Forms.Label();
            Label59 = new System.Windows.Forms.Label();
            tabPageSemaineType = new System.Windows.Forms.TabPage();
            Label62 = new System.Windows.Forms.Label();
            Panel16 = new System.Windows.Forms.Panel();
            Label63 = new System.Windows.Forms.Label();
            txtNewLibelleSemaineType02 = new System.Windows.Forms.TextBox();
            Label64 = new System.Windows.Forms.Label();
            txtNewCodeSemaineType02 = new System.Windows.Forms.TextBox();
            Label65 = new System.Windows.Forms.Label();
            dbcCodeSemaineTypeOld02 = new System.Windows.Forms.ComboBox();
            cmdRenommerCodeSemaineType = new System.Windows.Forms.Button();
            Label66 = new System.Windows.Forms.Label();
            Label67 = new System.Windows.Forms.Label();
            cmdRenommerLibCom = new System.Windows.Forms.Button();
            cmdQuitter = new System.Windows.Forms.Button();
            Label50 = new System.Windows.Forms.Label();
            tabPageLibComm1 = new System.Windows.Forms.TabPage();
            Label45 = new System.Windows.Forms.Label();
            cmdLancerLibComm = new System.Windows.Forms.Button();
            Label44 = new System.Windows.Forms.Label();
            dbcEntiteDestLibComm = new System.Windows.Forms.ComboBox();
            Label43 = new System.Windows.Forms.Label();
            dbcEntiteOrigLibComm = new System.Windows.Forms.ComboBox();
            GroupBox5 = new System.Windows.Forms.GroupBox();
            optLibCommEditerEntDest = new System.Windows.Forms.RadioButton();
            optLibCommEditerEntOrig = new System.Windows.Forms.RadioButton();
            optLibCommCopier = new System.Windows.Forms.RadioButton();
            optLibCommTransferer = new System.Windows.Forms.RadioButton();
            Label42 = new System.Windows.Forms.Label();
            dbcCommentaireRename = new System.Windows.Forms.ComboBox();
            Label49 = new System.Windows.Forms.Label();
            Label48 = new System.Windows.Forms.Label();
            dbcEntiteRenameLibComm = new System.Windows.Forms.ComboBox();
            tabPageLibComm2 = new System.Windows.Forms.TabPage();
            dbcCodeProduitNew = new System.Windows.Forms.ComboBox();
            Label36 = new System.Windows.Forms.Label();
            cmdAideLancerSupprDossier01 = new System.Windows.Forms.Button();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            cmdSelectDossierSuppr01 = new System.Windows.Forms.Button();
            txtNomDossierSelSuppr01 = new System.Windows.Forms.TextBox();
            txtCodeDossierSelSuppr01 = new System.Windows.Forms.TextBox();
            cmdLancerSupprDossier01 = new System.Windows.Forms.Button();
            Label33 = new System.Windows.Forms.Label();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            cmdAideOpt01SupprDossiersFileExcel = new System.Windows.Forms.Button();
            opt01SupprDossiersFileExcel = new System.Windows.Forms.RadioButton();
            opt01SupprDossierJournalTraitement = new System.Windows.Forms.RadioButton();
            opt01SupprOneDossier01 = new System.Windows.Forms.RadioButton();
            opt01SupprDossInexistInCoala = new System.Windows.Forms.RadioButton();
            opt01EditerDossInexistInCoala = new System.Windows.Forms.RadioButton();
            opt01SupprDossSansMissInexistInCoala = new System.Windows.Forms.RadioButton();
            opt01EditerDossSansMissInexistInCoala = new System.Windows.Forms.RadioButton();
            tabPageCollaborateurs1 = new System.Windows.Forms.TabPage();
            Panel14 = new System.Windows.Forms.Panel();
            Label52 = new System.Windows.Forms.Label();
            cmdChangerCodesCollaboWithFile = new System.Windows.Forms.Button();
            cmdChoixFichierChgtCodeCollabo = new System.Windows.Forms.Button();
            txtPathFileNameChgtCodeCollaboWithFile = new System.Windows.Forms.TextBox();
            Label53 = new System.Windows.Forms.Label();
            Label54 = new System.Windows.Forms.Label();
            Panel12 = new System.Windows.Forms.Panel();
            Label38 = new System.Windows.Forms.Label();
            txtNewCodeCollabo02 = new System.Windows.Forms.TextBox();
            Label39 = new System.Windows.Forms.Label();
            dbcCodeCollaboOld02 = new System.Windows.Forms.ComboBox();
            cmdChangerCodeCollabo02 = new System.Windows.Forms.Button();
            Label40 = new System.Windows.Forms.Label();
            Label41 = new System.Windows.Forms.Label();
            Panel3 = new System.Windows.Forms.Panel();
            cmdAideChangerCodeCollabo01 = new System.Windows.Forms.Button();
            cmdChangerCodeCollabo01 = new System.Windows.Forms.Button();
            Label10 = new System.Windows.Forms.Label();
            dbcCodeCollaboNew01 = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            dbcCodeCollaboOld01 = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            txtNameFeuilleExcelDossierSuppr01 = new System.Windows.Forms.TextBox();
            Label12 = new System.Windows.Forms.Label();
            cmdChoixFileExcelDossierSuppr01 = new System.Windows.Forms.Button();
            TabControl1 = new System.Windows.Forms.TabControl();
            tabPageDossiers1 = new System.Windows.Forms.TabPage();
            Label55 = new System.Windows.Forms.Label();
            Panel10 = new System.Windows.Forms.Panel();
            lblAideOnChgtCodesDossierWithFileTxt = new System.Windows.Forms.Label();
            cmdChangerCodesDossierWithFile = new System.Windows.Forms.Button();
            cmdChoixFichierChgtCodeDossier = new System.Windows.Forms.Button();
            txtPathFileNameChgtCodeDossierWithFile = new System.Windows.Forms.TextBox();
            Label30 = new System.Windows.Forms.Label();
            Label29 = new System.Windows.Forms.Label();
            Panel9 = new System.Windows.Forms.Panel();
            Label28 = new System.Windows.Forms.Label();
            txtNouveauCodeDossier = new System.Windows.Forms.TextBox();
            Label27 = new System.Windows.Forms.Label();
            dbcDossierClientChangerOld = new System.Windows.Forms.ComboBox();
            cmdChangerCodeDossier = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            Label26 = new System.Windows.Forms.Label();
            Panel1 = new System.Windows.Forms.Panel();
            cmdSupprimerDossier = new System.Windows.Forms.Button();
            Label3 = new System.Windows.Forms.Label();
            Label13 = new System.Windows.Forms.Label();
            dbcDossierClientSuppr = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            tabPageDossiers2 = new System.Windows.Forms.TabPage();
            panelChoixExcel = new System.Windows.Forms.Panel();
            txtPathFileNameExcelDossierSuppr01 = new System.Windows.Forms.TextBox();
            lblPathFileNameExcel = new System.Windows.Forms.Label();
            tabPageCollaborateurs2 = new System.Windows.Forms.TabPage();
            Panel2 = new System.Windows.Forms.Panel();
            cmdSupprimerOneCollabo = new System.Windows.Forms.Button();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            dbcCodeCollaboSuppr = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            tabPageCollaborateurs3 = new System.Windows.Forms.TabPage();
            Panel11 = new System.Windows.Forms.Panel();
            txtNameFeuilleExcelCollaboSuppr01 = new System.Windows.Forms.TextBox();
            Label34 = new System.Windows.Forms.Label();
            cmdChoixFileExcelCollaboSuppr01 = new System.Windows.Forms.Button();
            txtPathFileNameExcelCollaboSuppr01 = new System.Windows.Forms.TextBox();
            Label37 = new System.Windows.Forms.Label();
            cmdAideLancerSupprCollabo01 = new System.Windows.Forms.Button();
            GroupBox3 = new System.Windows.Forms.GroupBox();
            cmdSelectCollaboSuppr01 = new System.Windows.Forms.Button();
            txtNomCollaboSelSuppr01 = new System.Windows.Forms.TextBox();
            txtCodeCollaboSelSuppr01 = new System.Windows.Forms.TextBox();
            cmdLancerSupprCollabo01 = new System.Windows.Forms.Button();
            Label35 = new System.Windows.Forms.Label();
            GroupBox4 = new System.Windows.Forms.GroupBox();
            cmdAideOpt02SupprCollaboWithoutDataFileExcel = new System.Windows.Forms.Button();
            opt02SupprCollaboWithDatasFileExcel = new System.Windows.Forms.RadioButton();
            cmdAideOpt02SupprCollaboWithDatasFileExcel = new System.Windows.Forms.Button();
            opt02SupprCollaboWithoutDataFileExcel = new System.Windows.Forms.RadioButton();
            opt02SupprCollaboJournalTraitement = new System.Windows.Forms.RadioButton();
            opt02SupprimerOneColl = new System.Windows.Forms.RadioButton();
            opt02SupprimerCollInexistInCoala = new System.Windows.Forms.RadioButton();
            opt02EditerCollInexistInCoala = new System.Windows.Forms.RadioButton();
            opt02SupprimerCollSansLigneTPInexistInCoala = new System.Windows.Forms.RadioButton();
            opt02EditerCollSansLigneTPInexistInCoala = new System.Windows.Forms.RadioButton();
            tabPageProduitsI = new System.Windows.Forms.TabPage();
            Panel17 = new System.Windows.Forms.Panel();
            Label68 = new System.Windows.Forms.Label();
            cmdChangerCodesProduitWithFile = new System.Windows.Forms.Button();
            cmdChoixFichierChgtCodeProduit = new System.Windows.Forms.Button();
            txtPathFileNameChgtCodeProduitWithFile = new System.Windows.Forms.TextBox();
            Label69 = new System.Windows.Forms.Label();
            Label70 = new System.Windows.Forms.Label();
            Panel4 = new System.Windows.Forms.Panel();
            dbcCodeProduitOld = new System.Windows.Forms.ComboBox();
            Label15 = new System.Windows.Forms.Label();
            tabPageRechercher.SuspendLayout();
            grpRechercher.SuspendLayout();
            tabPageCorriger.SuspendLayout();
            grpCorriger.SuspendLayout();
            tabPageProduitsII.SuspendLayout();
            Panel5.SuspendLayout();
            Panel13.SuspendLayout();
            grpProduitSelectForSuppr.SuspendLayout();
            GroupBox6.SuspendLayout();
            tabPageProduitsIII.SuspendLayout();
            tabPageDossiersExtraits.SuspendLayout();
            Panel8.SuspendLayout();
            Panel7.SuspendLayout();
            Panel6.SuspendLayout();
            tabPageCalendriers.SuspendLayout();
            Panel15.SuspendLayout();
            tabPageSemaineType.SuspendLayout();
            Panel16.SuspendLayout();
            tabPageLibComm1.SuspendLayout();
            GroupBox5.SuspendLayout();
            tabPageLibComm2.SuspendLayout();
            GroupBox2.SuspendLayout();
            GroupBox1.SuspendLayout();
            tabPageCollaborateurs1.SuspendLayout();
            Panel14.SuspendLayout();
            Panel12.SuspendLayout();
            Panel3.SuspendLayout();
            TabControl1.SuspendLayout();
            tabPageDossiers1.SuspendLayout();
            Panel10.SuspendLayout();
            Panel9.SuspendLayout();
            Panel1.SuspendLayout();
            tabPageDossiers2.SuspendLayout();
            panelChoixExcel.SuspendLayout();
            tabPageCollaborateurs2.SuspendLayout();
            Panel2.SuspendLayout();
            tabPageCollaborateurs3.SuspendLayout();
            Panel11.SuspendLayout();
            GroupBox3.SuspendLayout();
            GroupBox4.SuspendLayout();
            tabPageProduitsI.SuspendLayout();
            Panel17.SuspendLayout();
            Panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageRechercher
            // 
            tabPageRechercher.Controls.Add(grpRechercher);
            tabPageRechercher.Location = new System.Drawing.Point(4, 22);
            tabPageRechercher.Name = "tabPageRechercher";
            tabPageRechercher.Padding = new System.Windows.Forms.Padding(3);
            tabPageRechercher.Size = new System.Drawing.Size(922, 414);
            tabPageRechercher.TabIndex = 5;
            tabPageRechercher.Text = "Rechercher";
            tabPageRechercher.UseVisualStyleBackColor = true;
            // 
            // grpRechercher
            // 
            grpRechercher.Controls.Add(optRechercherMissionsAvecLibelleEnDouble);
            grpRechercher.Controls.Add(optMissionAvecMillIncoherentPeriode);
            grpRechercher.Controls.Add(optDossiersCompteClientInexistant);
            grpRechercher.Controls.Add(optDossiersCompteClientExemplaireMultiple);
            grpRechercher.Controls.Add(optDossiersSansMission);
            grpRechercher.Controls.Add(optDossPresentsDansPlusieursGrpesFactSynthese);
            grpRechercher.Controls.Add(optRechercherMissionsAvecCodeEnDouble);
            grpRechercher.Controls.Add(optRechercherDossiersSansNom);
            grpRechercher.Controls.Add(optReglesMissionsExemplaireMultiple);
            grpRechercher.Controls.Add(optReglesForfaitAvecMontantNULL);
            grpRechercher.Controls.Add(optReglesMissionAvecCategorieInconnue);
            grpRechercher.Controls.Add(optMissionsPlanFacturationChevaucheBULI);
            grpRechercher.Controls.Add(cmdRechercherAnomalie);
            grpRechercher.Controls.Add(optMissionsAvecMillesimeIncorrect);
            grpRechercher.Controls.Add(optMissionsSansPlanFacturation);
            grpRechercher.Controls.Add(optLignesFactureIdentifDiffFacture);
            grpRechercher.Controls.Add(optLignesFacturesIdentifDiffLigneProd);
            grpRechercher.Controls.Add(optFacturesSansLignesFacture);
            grpRechercher.Controls.Add(optDossiersSiretExemplaireMultiple);
            grpRechercher.Controls.Add(optDossPresentsDansPlusieursGrpesFactDetail);
            grpRechercher.Location = new System.Drawing.Point(16, 17);
            grpRechercher.Name = "grpRechercher";
            grpRechercher.Size = new System.Drawing.Size(870, 391);
            grpRechercher.TabIndex = 0;
            grpRechercher.TabStop = false;
            grpRechercher.Text = "Rechercher";
            // 
            // optRechercherMissionsAvecLibelleEnDouble
            // 
            optRechercherMissionsAvecLibelleEnDouble.AutoSize = true;
            optRechercherMissionsAvecLibelleEnDouble.Location = new System.Drawing.Point(22, 272);
            optRechercherMissionsAvecLibelleEnDouble.Name = "optRechercherMissionsAvecLibelleEnDouble";
            optRechercherMissionsAvecLibelleEnDouble.Size = new System.Drawing.Size(349, 17);
            optRechercherMissionsAvecLibelleEnDouble.TabIndex = 19;
            optRechercherMissionsAvecLibelleEnDouble.TabStop = true;
            optRechercherMissionsAvecLibelleEnDouble.Text = "Missions ayant le même libellé mission avec un code mission différent";
            optRechercherMissionsAvecLibelleEnDouble.UseVisualStyleBackColor = true;
            // 
            // optMissionAvecMillIncoherentPeriode
            // 
            optMissionAvecMillIncoherentPeriode.AutoSize = true;
            optMissionAvecMillIncoherentPeriode.Location = new System.Drawing.Point(22, 204);
            optMissionAvecMillIncoherentPeriode.Name = "optMissionAvecMillIncoherentPeriode";
            optMissionAvecMillIncoherentPeriode.Size = new System.Drawing.Size(345, 17);
            optMissionAvecMillIncoherentPeriode.TabIndex = 18;
            optMissionAvecMillIncoherentPeriode.TabStop = true;
            optMissionAvecMillIncoherentPeriode.Text = "Missions ayant un millésime incohérent avec la période de la mission";
            optMissionAvecMillIncoherentPeriode.UseVisualStyleBackColor = true;
            // 
            // optDossiersCompteClientInexistant
            // 
            optDossiersCompteClientInexistant.AutoSize = true;
            optDossiersCompteClientInexistant.Location = new System.Drawing.Point(480, 89);
            optDossiersCompteClientInexistant.Name = "optDossiersCompteClientInexistant";
            optDossiersCompteClientInexistant.Size = new System.Drawing.Size(330, 17);
            optDossiersCompteClientInexistant.TabIndex = 17;
            optDossiersCompteClientInexistant.TabStop = true;
            optDossiersCompteClientInexistant.Text = "Dossiers ayant un compte client inexistant (pour l\'entité courante)";
            optDossiersCompteClientInexistant.UseVisualStyleBackColor = true;
            // 
            // optDossiersCompteClientExemplaireMultiple
            // 
            optDossiersCompteClientExemplaireMultiple.AutoSize = true;
            optDossiersCompteClientExemplaireMultiple.Location = new System.Drawing.Point(22, 66);
            optDossiersCompteClientExemplaireMultiple.Name = "optDossiersCompteClientExemplaireMultiple";
            optDossiersCompteClientExemplaireMultiple.Size = new System.Drawing.Size(389, 17);
            optDossiersCompteClientExemplaireMultiple.TabIndex = 16;
            optDossiersCompteClientExemplaireMultiple.TabStop = true;
            optDossiersCompteClientExemplaireMultiple.Text = "Dossiers ayant un compte client en exemplaire multiple (pour l\'entité courante)";
            optDossiersCompteClientExemplaireMultiple.UseVisualStyleBackColor = true;
            // 
            // optDossiersSansMission
            // 
            optDossiersSansMission.AutoSize = true;
            optDossiersSansMission.Location = new System.Drawing.Point(480, 43);
            optDossiersSansMission.Name = "optDossiersSansMission";
            optDossiersSansMission.Size = new System.Drawing.Size(233, 17);
            optDossiersSansMission.TabIndex = 15;
            optDossiersSansMission.TabStop = true;
            optDossiersSansMission.Text = "Dossiers sans mission/groupe de facturation";
            optDossiersSansMission.UseVisualStyleBackColor = true;
            // 
            // optDossPresentsDansPlusieursGrpesFactSynthese
            // 
            optDossPresentsDansPlusieursGrpesFactSynthese.AutoSize = true;
            optDossPresentsDansPlusieursGrpesFactSynthese.Location = new System.Drawing.Point(22, 43);
            optDossPresentsDansPlusieursGrpesFactSynthese.Name = "optDossPresentsDansPlusieursGrpesFactSynthese";
            optDossPresentsDansPlusieursGrpesFactSynthese.Size = new System.Drawing.Size(338, 17);
            optDossPresentsDansPlusieursGrpesFactSynthese.TabIndex = 14;
            optDossPresentsDansPlusieursGrpesFactSynthese.TabStop = true;
            optDossPresentsDansPlusieursGrpesFactSynthese.Text = "Dossiers présents dans plusieurs groupes de facturation (synthèse)";
            optDossPresentsDansPlusieursGrpesFactSynthese.UseVisualStyleBackColor = true;
            // 
            // optRechercherMissionsAvecCodeEnDouble
            // 
            optRechercherMissionsAvecCodeEnDouble.AutoSize = true;
            optRechercherMissionsAvecCodeEnDouble.Location = new System.Drawing.Point(22, 249);
            optRechercherMissionsAvecCodeEnDouble.Name = "optRechercherMissionsAvecCodeEnDouble";
            optRechercherMissionsAvecCodeEnDouble.Size = new System.Drawing.Size(349, 17);
            optRechercherMissionsAvecCodeEnDouble.TabIndex = 13;
            optRechercherMissionsAvecCodeEnDouble.TabStop = true;
            optRechercherMissionsAvecCodeEnDouble.Text = "Missions ayant le même code mission avec un libellé mission différent";
            optRechercherMissionsAvecCodeEnDouble.UseVisualStyleBackColor = true;
            // 
            // optRechercherDossiersSansNom
            // 
            optRechercherDossiersSansNom.AutoSize = true;
            optRechercherDossiersSansNom.Location = new System.Drawing.Point(480, 20);
            optRechercherDossiersSansNom.Name = "optRechercherDossiersSansNom";
            optRechercherDossiersSansNom.Size = new System.Drawing.Size(195, 17);
            optRechercherDossiersSansNom.TabIndex = 12;
            optRechercherDossiersSansNom.TabStop = true;
            optRechercherDossiersSansNom.Text = "Dossiers sans nom ou raison sociale";
            optRechercherDossiersSansNom.UseVisualStyleBackColor = true;
            // 
            // optReglesMissionsExemplaireMultiple
            // 
            optReglesMissionsExemplaireMultiple.AutoSize = true;
            optReglesMissionsExemplaireMultiple.Location = new System.Drawing.Point(22, 341);
            optReglesMissionsExemplaireMultiple.Name = "optReglesMissionsExemplaireMultiple";
            optReglesMissionsExemplaireMultiple.Size = new System.Drawing.Size(353, 17);
            optReglesMissionsExemplaireMultiple.TabIndex = 11;
            optReglesMissionsExemplaireMultiple.TabStop = true;
            optReglesMissionsExemplaireMultiple.Text = "Règles de missions en exemplaire multiple (plan de facturation doublé)";
            optReglesMissionsExemplaireMultiple.UseVisualStyleBackColor = true;
            // 
            // optReglesForfaitAvecMontantNULL
            // 
            optReglesForfaitAvecMontantNULL.AutoSize = true;
            optReglesForfaitAvecMontantNULL.Location = new System.Drawing.Point(22, 318);
            optReglesForfaitAvecMontantNULL.Name = "optReglesForfaitAvecMontantNULL";
            optReglesForfaitAvecMontantNULL.Size = new System.Drawing.Size(326, 17);
            optReglesForfaitAvecMontantNULL.TabIndex = 10;
            optReglesForfaitAvecMontantNULL.TabStop = true;
            optReglesForfaitAvecMontantNULL.Text = "Regles de missions ACFO/FO/AC/PR/CO ayant un montant nul";
            optReglesForfaitAvecMontantNULL.UseVisualStyleBackColor = true;
            // 
            // optReglesMissionAvecCategorieInconnue
            // 
            optReglesMissionAvecCategorieInconnue.AutoSize = true;
            optReglesMissionAvecCategorieInconnue.Location = new System.Drawing.Point(22, 295);
            optReglesMissionAvecCategorieInconnue.Name = "optReglesMissionAvecCategorieInconnue";
            optReglesMissionAvecCategorieInconnue.Size = new System.Drawing.Size(252, 17);
            optReglesMissionAvecCategorieInconnue.TabIndex = 9;
            optReglesMissionAvecCategorieInconnue.TabStop = true;
            optReglesMissionAvecCategorieInconnue.Text = "Regles de mission avec une catégorie inconnue";
            optReglesMissionAvecCategorieInconnue.UseVisualStyleBackColor = true;
            // 
            // optMissionsPlanFacturationChevaucheBULI
            // 
            optMissionsPlanFacturationChevaucheBULI.AutoSize = true;
            optMissionsPlanFacturationChevaucheBULI.Location = new System.Drawing.Point(22, 227);
            optMissionsPlanFacturationChevaucheBULI.Name = "optMissionsPlanFacturationChevaucheBULI";
            optMissionsPlanFacturationChevaucheBULI.Size = new System.Drawing.Size(391, 17);
            optMissionsPlanFacturationChevaucheBULI.TabIndex = 8;
            optMissionsPlanFacturationChevaucheBULI.TabStop = true;
            optMissionsPlanFacturationChevaucheBULI.Text = "Missions ayant leurs plans de facturation qui se chevauchent (règles BU et LI)";
            optMissionsPlanFacturationChevaucheBULI.UseVisualStyleBackColor = true;
            // 
            // cmdRechercherAnomalie
            // 
            cmdRechercherAnomalie.Location = new System.Drawing.Point(645, 294);
            cmdRechercherAnomalie.Name = "cmdRechercherAnomalie";
            cmdRechercherAnomalie.Size = new System.Drawing.Size(115, 29);
            cmdRechercherAnomalie.TabIndex = 7;
            cmdRechercherAnomalie.Text = "Rechercher";
            cmdRechercherAnomalie.UseVisualStyleBackColor = true;
            // 
            // optMissionsAvecMillesimeIncorrect
            // 
            optMissionsAvecMillesimeIncorrect.AutoSize = true;
            optMissionsAvecMillesimeIncorrect.Location = new System.Drawing.Point(22, 181);
            optMissionsAvecMillesimeIncorrect.Name = "optMissionsAvecMillesimeIncorrect";
            optMissionsAvecMillesimeIncorrect.Size = new System.Drawing.Size(306, 17);
            optMissionsAvecMillesimeIncorrect.TabIndex = 6;
            optMissionsAvecMillesimeIncorrect.TabStop = true;
            optMissionsAvecMillesimeIncorrect.Text = "Missions ayant un millésime non compris entre ???? et ????";
            optMissionsAvecMillesimeIncorrect.UseVisualStyleBackColor = true;
            // 
            // optMissionsSansPlanFacturation
            // 
            optMissionsSansPlanFacturation.AutoSize = true;
            optMissionsSansPlanFacturation.Location = new System.Drawing.Point(22, 158);
            optMissionsSansPlanFacturation.Name = "optMissionsSansPlanFacturation";
            optMissionsSansPlanFacturation.Size = new System.Drawing.Size(341, 17);
            optMissionsSansPlanFacturation.TabIndex = 5;
            optMissionsSansPlanFacturation.TabStop = true;
            optMissionsSansPlanFacturation.Text = "Missions n\'ayant pas de règles de mission ou de plan de facturation";
            optMissionsSansPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // optLignesFactureIdentifDiffFacture
            // 
            optLignesFactureIdentifDiffFacture.AutoSize = true;
            optLignesFactureIdentifDiffFacture.Location = new System.Drawing.Point(22, 135);
            optLignesFactureIdentifDiffFacture.Name = "optLignesFactureIdentifDiffFacture";
            optLignesFactureIdentifDiffFacture.Size = new System.Drawing.Size(324, 17);
            optLignesFactureIdentifDiffFacture.TabIndex = 4;
            optLignesFactureIdentifDiffFacture.TabStop = true;
            optLignesFactureIdentifDiffFacture.Text = "Lignes de facture avec des identifiants différents de leur facture";
            optLignesFactureIdentifDiffFacture.UseVisualStyleBackColor = true;
            // 
            // optLignesFacturesIdentifDiffLigneProd
            // 
            optLignesFacturesIdentifDiffLigneProd.AutoSize = true;
            optLignesFacturesIdentifDiffLigneProd.Location = new System.Drawing.Point(22, 112);
            optLignesFacturesIdentifDiffLigneProd.Name = "optLignesFacturesIdentifDiffLigneProd";
            optLignesFacturesIdentifDiffLigneProd.Size = new System.Drawing.Size(388, 17);
            optLignesFacturesIdentifDiffLigneProd.TabIndex = 3;
            optLignesFacturesIdentifDiffLigneProd.TabStop = true;
            optLignesFacturesIdentifDiffLigneProd.Text = "Lignes de factures ayant des identifiants différents de leur ligne de production";
            optLignesFacturesIdentifDiffLigneProd.UseVisualStyleBackColor = true;
            // 
            // optFacturesSansLignesFacture
            // 
            optFacturesSansLignesFacture.AutoSize = true;
            optFacturesSansLignesFacture.Location = new System.Drawing.Point(22, 89);
            optFacturesSansLignesFacture.Name = "optFacturesSansLignesFacture";
            optFacturesSansLignesFacture.Size = new System.Drawing.Size(172, 17);
            optFacturesSansLignesFacture.TabIndex = 2;
            optFacturesSansLignesFacture.TabStop = true;
            optFacturesSansLignesFacture.Text = "Factures sans lignes de facture";
            optFacturesSansLignesFacture.UseVisualStyleBackColor = true;
            // 
            // optDossiersSiretExemplaireMultiple
            // 
            optDossiersSiretExemplaireMultiple.AutoSize = true;
            optDossiersSiretExemplaireMultiple.Location = new System.Drawing.Point(480, 66);
            optDossiersSiretExemplaireMultiple.Name = "optDossiersSiretExemplaireMultiple";
            optDossiersSiretExemplaireMultiple.Size = new System.Drawing.Size(237, 17);
            optDossiersSiretExemplaireMultiple.TabIndex = 1;
            optDossiersSiretExemplaireMultiple.TabStop = true;
            optDossiersSiretExemplaireMultiple.Text = "Dossiers ayant un siret en exemplaire multiple";
            optDossiersSiretExemplaireMultiple.UseVisualStyleBackColor = true;
            // 
            // optDossPresentsDansPlusieursGrpesFactDetail
            // 
            optDossPresentsDansPlusieursGrpesFactDetail.AutoSize = true;
            optDossPresentsDansPlusieursGrpesFactDetail.Location = new System.Drawing.Point(22, 19);
            optDossPresentsDansPlusieursGrpesFactDetail.Name = "optDossPresentsDansPlusieursGrpesFactDetail";
            optDossPresentsDansPlusieursGrpesFactDetail.Size = new System.Drawing.Size(321, 17);
            optDossPresentsDansPlusieursGrpesFactDetail.TabIndex = 0;
            optDossPresentsDansPlusieursGrpesFactDetail.TabStop = true;
            optDossPresentsDansPlusieursGrpesFactDetail.Text = "Dossiers présents dans plusieurs groupes de facturation (détail)";
            optDossPresentsDansPlusieursGrpesFactDetail.UseVisualStyleBackColor = true;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label31.Location = new System.Drawing.Point(22, 23);
            Label31.Name = "Label31";
            Label31.Size = new System.Drawing.Size(704, 340);
            Label31.TabIndex = 23;
            Label31.Text = resources.GetString("Label31.Text");
            // 
            // tabPageCorriger
            // 
            tabPageCorriger.Controls.Add(grpCorriger);
            tabPageCorriger.Location = new System.Drawing.Point(4, 22);
            tabPageCorriger.Name = "tabPageCorriger";
            tabPageCorriger.Padding = new System.Windows.Forms.Padding(3);
            tabPageCorriger.Size = new System.Drawing.Size(922, 414);
            tabPageCorriger.TabIndex = 6;
            tabPageCorriger.Text = "Corriger";
            tabPageCorriger.UseVisualStyleBackColor = true;
            // 
            // grpCorriger
            // 
            grpCorriger.Controls.Add(Label32);
            grpCorriger.Controls.Add(optCorrigerDossiersSansNom);
            grpCorriger.Controls.Add(cmdCorriger);
            grpCorriger.Controls.Add(optSupprReglesMissionCategorieInconnue);
            grpCorriger.Controls.Add(optSupprReglesForfaitAvecMontantNULL);
            grpCorriger.Location = new System.Drawing.Point(20, 21);
            grpCorriger.Name = "grpCorriger";
            grpCorriger.Size = new System.Drawing.Size(777, 364);
            grpCorriger.TabIndex = 0;
            grpCorriger.TabStop = false;
            grpCorriger.Text = "Corriger";
            // 
            // Label32
            // 
            Label32.AutoSize = true;
            Label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label32.Location = new System.Drawing.Point(16, 318);
            Label32.Name = "Label32";
            Label32.Size = new System.Drawing.Size(462, 15);
            Label32.TabIndex = 65;
            Label32.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // optCorrigerDossiersSansNom
            // 
            optCorrigerDossiersSansNom.AutoSize = true;
            optCorrigerDossiersSansNom.Location = new System.Drawing.Point(30, 94);
            optCorrigerDossiersSansNom.Name = "optCorrigerDossiersSansNom";
            optCorrigerDossiersSansNom.Size = new System.Drawing.Size(310, 17);
            optCorrigerDossiersSansNom.TabIndex = 3;
            optCorrigerDossiersSansNom.TabStop = true;
            optCorrigerDossiersSansNom.Text = "Corriger les dossiers n\'ayant pas de nom ou de raison sociale";
            optCorrigerDossiersSansNom.UseVisualStyleBackColor = true;
            // 
            // cmdCorriger
            // 
            cmdCorriger.Location = new System.Drawing.Point(589, 309);
            cmdCorriger.Name = "cmdCorriger";
            cmdCorriger.Size = new System.Drawing.Size(115, 29);
            cmdCorriger.TabIndex = 2;
            cmdCorriger.Text = "Corriger";
            cmdCorriger.UseVisualStyleBackColor = true;
            // 
            // optSupprReglesMissionCategorieInconnue
            // 
            optSupprReglesMissionCategorieInconnue.AutoSize = true;
            optSupprReglesMissionCategorieInconnue.Location = new System.Drawing.Point(30, 60);
            optSupprReglesMissionCategorieInconnue.Name = "optSupprReglesMissionCategorieInconnue";
            optSupprReglesMissionCategorieInconnue.Size = new System.Drawing.Size(315, 17);
            optSupprReglesMissionCategorieInconnue.TabIndex = 1;
            optSupprReglesMissionCategorieInconnue.TabStop = true;
            optSupprReglesMissionCategorieInconnue.Text = "Supprimer les regles de mission ayant une categorie inconnue";
            optSupprReglesMissionCategorieInconnue.UseVisualStyleBackColor = true;
            // 
            // optSupprReglesForfaitAvecMontantNULL
            // 
            optSupprReglesForfaitAvecMontantNULL.AutoSize = true;
            optSupprReglesForfaitAvecMontantNULL.Location = new System.Drawing.Point(29, 30);
            optSupprReglesForfaitAvecMontantNULL.Name = "optSupprReglesForfaitAvecMontantNULL";
            optSupprReglesForfaitAvecMontantNULL.Size = new System.Drawing.Size(330, 17);
            optSupprReglesForfaitAvecMontantNULL.TabIndex = 0;
            optSupprReglesForfaitAvecMontantNULL.TabStop = true;
            optSupprReglesForfaitAvecMontantNULL.Text = "Supprimer les regles ACFO/FO/CO/AC/PR ayant un montant nul";
            optSupprReglesForfaitAvecMontantNULL.UseVisualStyleBackColor = true;
            // 
            // cmdLancerRegenererProduits
            // 
            cmdLancerRegenererProduits.Location = new System.Drawing.Point(563, 372);
            cmdLancerRegenererProduits.Name = "cmdLancerRegenererProduits";
            cmdLancerRegenererProduits.Size = new System.Drawing.Size(115, 29);
            cmdLancerRegenererProduits.TabIndex = 22;
            cmdLancerRegenererProduits.Text = "Lancer";
            cmdLancerRegenererProduits.UseVisualStyleBackColor = true;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label14.Location = new System.Drawing.Point(24, 16);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(811, 67);
            Label14.TabIndex = 0;
            Label14.Text = resources.GetString("Label14.Text");
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.Location = new System.Drawing.Point(19, 37);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(102, 13);
            Label16.TabIndex = 1;
            Label16.Text = "Catégorie du produit";
            // 
            // dbcCategorieChgtProd
            // 
            dbcCategorieChgtProd.FormattingEnabled = true;
            dbcCategorieChgtProd.Location = new System.Drawing.Point(174, 34);
            dbcCategorieChgtProd.Name = "dbcCategorieChgtProd";
            dbcCategorieChgtProd.Size = new System.Drawing.Size(421, 21);
            dbcCategorieChgtProd.TabIndex = 2;
            // 
            // cmdChangerCodeProduit
            // 
            cmdChangerCodeProduit.Location = new System.Drawing.Point(634, 50);
            cmdChangerCodeProduit.Name = "cmdChangerCodeProduit";
            cmdChangerCodeProduit.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodeProduit.TabIndex = 7;
            cmdChangerCodeProduit.Text = "Changer";
            cmdChangerCodeProduit.UseVisualStyleBackColor = true;
            // 
            // tabPageProduitsII
            // 
            tabPageProduitsII.Controls.Add(Panel5);
            tabPageProduitsII.Location = new System.Drawing.Point(4, 22);
            tabPageProduitsII.Name = "tabPageProduitsII";
            tabPageProduitsII.Padding = new System.Windows.Forms.Padding(3);
            tabPageProduitsII.Size = new System.Drawing.Size(922, 414);
            tabPageProduitsII.TabIndex = 4;
            tabPageProduitsII.Text = "Produits (2)";
            tabPageProduitsII.UseVisualStyleBackColor = true;
            // 
            // Panel5
            // 
            Panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel5.Controls.Add(Panel13);
            Panel5.Controls.Add(cmdAideLancerSupprimerProduit);
            Panel5.Controls.Add(grpProduitSelectForSuppr);
            Panel5.Controls.Add(GroupBox6);
            Panel5.Controls.Add(cmdLancerSupprimerProduit01);
            Panel5.Controls.Add(Label17);
            Panel5.Controls.Add(Label19);
            Panel5.Location = new System.Drawing.Point(16, 15);
            Panel5.Name = "Panel5";
            Panel5.Size = new System.Drawing.Size(839, 393);
            Panel5.TabIndex = 0;
            // 
            // Panel13
            // 
            Panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel13.Controls.Add(txtNameFeuilleExcelProduitSuppr01);
            Panel13.Controls.Add(Label46);
            Panel13.Controls.Add(cmdChoixFileExcelProduitSuppr01);
            Panel13.Controls.Add(txtPathFileNameExcelProduitSuppr01);
            Panel13.Controls.Add(Label47);
            Panel13.Location = new System.Drawing.Point(18, 130);
            Panel13.Name = "Panel13";
            Panel13.Size = new System.Drawing.Size(679, 74);
            Panel13.TabIndex = 2;
            // 
            // txtNameFeuilleExcelProduitSuppr01
            // 
            txtNameFeuilleExcelProduitSuppr01.Location = new System.Drawing.Point(207, 43);
            txtNameFeuilleExcelProduitSuppr01.Name = "txtNameFeuilleExcelProduitSuppr01";
            txtNameFeuilleExcelProduitSuppr01.Size = new System.Drawing.Size(133, 20);
            txtNameFeuilleExcelProduitSuppr01.TabIndex = 4;
            // 
            // Label46
            // 
            Label46.AutoSize = true;
            Label46.Location = new System.Drawing.Point(35, 46);
            Label46.Name = "Label46";
            Label46.Size = new System.Drawing.Size(114, 13);
            Label46.TabIndex = 3;
            Label46.Text = "Nom de la feuille Excel";
            // 
            // cmdChoixFileExcelProduitSuppr01
            // 
            cmdChoixFileExcelProduitSuppr01.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileExcelProduitSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFileExcelProduitSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileExcelProduitSuppr01.Location = new System.Drawing.Point(600, 12);
            cmdChoixFileExcelProduitSuppr01.Name = "cmdChoixFileExcelProduitSuppr01";
            cmdChoixFileExcelProduitSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFileExcelProduitSuppr01.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileExcelProduitSuppr01.TabIndex = 2;
            cmdChoixFileExcelProduitSuppr01.Text = "...";
            cmdChoixFileExcelProduitSuppr01.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameExcelProduitSuppr01
            // 
            txtPathFileNameExcelProduitSuppr01.Location = new System.Drawing.Point(207, 12);
            txtPathFileNameExcelProduitSuppr01.Name = "txtPathFileNameExcelProduitSuppr01";
            txtPathFileNameExcelProduitSuppr01.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameExcelProduitSuppr01.TabIndex = 1;
            // 
            // Label47
            // 
            Label47.AutoSize = true;
            Label47.Location = new System.Drawing.Point(35, 15);
            Label47.Name = "Label47";
            Label47.Size = new System.Drawing.Size(143, 13);
            Label47.TabIndex = 0;
            Label47.Text = "Chemin+nom du fichier Excel";
            // 
            // cmdAideLancerSupprimerProduit
            // 
            cmdAideLancerSupprimerProduit.Location = new System.Drawing.Point(785, 262);
            cmdAideLancerSupprimerProduit.Name = "cmdAideLancerSupprimerProduit";
            cmdAideLancerSupprimerProduit.Size = new System.Drawing.Size(24, 19);
            cmdAideLancerSupprimerProduit.TabIndex = 5;
            cmdAideLancerSupprimerProduit.Text = "?";
            cmdAideLancerSupprimerProduit.UseVisualStyleBackColor = true;
            // 
            // grpProduitSelectForSuppr
            // 
            grpProduitSelectForSuppr.Controls.Add(dbcCodeProduitSuppr);
            grpProduitSelectForSuppr.Controls.Add(Label18);
            grpProduitSelectForSuppr.Controls.Add(Label20);
            grpProduitSelectForSuppr.Controls.Add(dbcCategorieSupprProd);
            grpProduitSelectForSuppr.Location = new System.Drawing.Point(18, 35);
            grpProduitSelectForSuppr.Name = "grpProduitSelectForSuppr";
            grpProduitSelectForSuppr.Size = new System.Drawing.Size(616, 79);
            grpProduitSelectForSuppr.TabIndex = 1;
            grpProduitSelectForSuppr.TabStop = false;
            grpProduitSelectForSuppr.Text = "Produit sélectionné";
            // 
            // dbcCodeProduitSuppr
            // 
            dbcCodeProduitSuppr.FormattingEnabled = true;
            dbcCodeProduitSuppr.Location = new System.Drawing.Point(143, 46);
            dbcCodeProduitSuppr.Name = "dbcCodeProduitSuppr";
            dbcCodeProduitSuppr.Size = new System.Drawing.Size(421, 21);
            dbcCodeProduitSuppr.TabIndex = 3;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new System.Drawing.Point(24, 49);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(67, 13);
            Label18.TabIndex = 2;
            Label18.Text = "Code produit";
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Location = new System.Drawing.Point(24, 22);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(102, 13);
            Label20.TabIndex = 0;
            Label20.Text = "Catégorie du produit";
            // 
            // dbcCategorieSupprProd
            // 
            dbcCategorieSupprProd.FormattingEnabled = true;
            dbcCategorieSupprProd.Location = new System.Drawing.Point(143, 19);
            dbcCategorieSupprProd.Name = "dbcCategorieSupprProd";
            dbcCategorieSupprProd.Size = new System.Drawing.Size(421, 21);
            dbcCategorieSupprProd.TabIndex = 1;
            // 
            // GroupBox6
            // 
            GroupBox6.Controls.Add(cmdAideOpt02SupprProduitsFileExcel);
            GroupBox6.Controls.Add(opt02SupprProduitsFileExcel);
            GroupBox6.Controls.Add(opt02SupprProduitJournalTraitement);
            GroupBox6.Controls.Add(opt02SupprimerOneProduit);
            GroupBox6.Location = new System.Drawing.Point(18, 227);
            GroupBox6.Name = "GroupBox6";
            GroupBox6.Size = new System.Drawing.Size(616, 93);
            GroupBox6.TabIndex = 3;
            GroupBox6.TabStop = false;
            GroupBox6.Text = "Lancer ...";
            // 
            // cmdAideOpt02SupprProduitsFileExcel
            // 
            cmdAideOpt02SupprProduitsFileExcel.Location = new System.Drawing.Point(460, 42);
            cmdAideOpt02SupprProduitsFileExcel.Name = "cmdAideOpt02SupprProduitsFileExcel";
            cmdAideOpt02SupprProduitsFileExcel.Size = new System.Drawing.Size(24, 19);
            cmdAideOpt02SupprProduitsFileExcel.TabIndex = 3;
            cmdAideOpt02SupprProduitsFileExcel.Text = "?";
            cmdAideOpt02SupprProduitsFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt02SupprProduitsFileExcel
            // 
            opt02SupprProduitsFileExcel.AutoSize = true;
            opt02SupprProduitsFileExcel.Location = new System.Drawing.Point(20, 42);
            opt02SupprProduitsFileExcel.Name = "opt02SupprProduitsFileExcel";
            opt02SupprProduitsFileExcel.Size = new System.Drawing.Size(250, 17);
            opt02SupprProduitsFileExcel.TabIndex = 1;
            opt02SupprProduitsFileExcel.TabStop = true;
            opt02SupprProduitsFileExcel.Text = "Supprimer des produits à partir d\'un fichier Excel";
            opt02SupprProduitsFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt02SupprProduitJournalTraitement
            // 
            opt02SupprProduitJournalTraitement.AutoSize = true;
            opt02SupprProduitJournalTraitement.Location = new System.Drawing.Point(20, 65);
            opt02SupprProduitJournalTraitement.Name = "opt02SupprProduitJournalTraitement";
            opt02SupprProduitJournalTraitement.Size = new System.Drawing.Size(162, 17);
            opt02SupprProduitJournalTraitement.TabIndex = 2;
            opt02SupprProduitJournalTraitement.TabStop = true;
            opt02SupprProduitJournalTraitement.Text = "Voir le journal des traitements";
            opt02SupprProduitJournalTraitement.UseVisualStyleBackColor = true;
            // 
            // opt02SupprimerOneProduit
            // 
            opt02SupprimerOneProduit.AutoSize = true;
            opt02SupprimerOneProduit.Location = new System.Drawing.Point(20, 19);
            opt02SupprimerOneProduit.Name = "opt02SupprimerOneProduit";
            opt02SupprimerOneProduit.Size = new System.Drawing.Size(251, 17);
            opt02SupprimerOneProduit.TabIndex = 0;
            opt02SupprimerOneProduit.TabStop = true;
            opt02SupprimerOneProduit.Text = "Supprimer un produit (voir \"Produit sélectionné\")";
            opt02SupprimerOneProduit.UseVisualStyleBackColor = true;
            // 
            // cmdLancerSupprimerProduit01
            // 
            cmdLancerSupprimerProduit01.Location = new System.Drawing.Point(664, 257);
            cmdLancerSupprimerProduit01.Name = "cmdLancerSupprimerProduit01";
            cmdLancerSupprimerProduit01.Size = new System.Drawing.Size(115, 29);
            cmdLancerSupprimerProduit01.TabIndex = 4;
            cmdLancerSupprimerProduit01.Text = "Lancer";
            cmdLancerSupprimerProduit01.UseVisualStyleBackColor = true;
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label17.Location = new System.Drawing.Point(18, 345);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(462, 15);
            Label17.TabIndex = 6;
            Label17.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label19.Location = new System.Drawing.Point(15, 10);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(229, 15);
            Label19.TabIndex = 0;
            Label19.Text = "Suppression d\'un ou plusieurs produits";
            // 
            // tabPageProduitsIII
            // 
            tabPageProduitsIII.Controls.Add(Label31);
            tabPageProduitsIII.Controls.Add(cmdLancerRegenererProduits);
            tabPageProduitsIII.Location = new System.Drawing.Point(4, 22);
            tabPageProduitsIII.Name = "tabPageProduitsIII";
            tabPageProduitsIII.Padding = new System.Windows.Forms.Padding(3);
            tabPageProduitsIII.Size = new System.Drawing.Size(922, 414);
            tabPageProduitsIII.TabIndex = 4;
            tabPageProduitsIII.Text = "Produits (3)";
            tabPageProduitsIII.UseVisualStyleBackColor = true;
            // 
            // tabPageDossiersExtraits
            // 
            tabPageDossiersExtraits.Controls.Add(Panel8);
            tabPageDossiersExtraits.Controls.Add(Panel7);
            tabPageDossiersExtraits.Controls.Add(Label24);
            tabPageDossiersExtraits.Controls.Add(Panel6);
            tabPageDossiersExtraits.Location = new System.Drawing.Point(4, 22);
            tabPageDossiersExtraits.Name = "tabPageDossiersExtraits";
            tabPageDossiersExtraits.Padding = new System.Windows.Forms.Padding(3);
            tabPageDossiersExtraits.Size = new System.Drawing.Size(922, 414);
            tabPageDossiersExtraits.TabIndex = 7;
            tabPageDossiersExtraits.Text = "Dossiers extraits";
            tabPageDossiersExtraits.UseVisualStyleBackColor = true;
            // 
            // Panel8
            // 
            Panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel8.Controls.Add(cmdAfficherDossiersExtraits);
            Panel8.Controls.Add(Label21);
            Panel8.Location = new System.Drawing.Point(17, 240);
            Panel8.Name = "Panel8";
            Panel8.Size = new System.Drawing.Size(770, 47);
            Panel8.TabIndex = 15;
            // 
            // cmdAfficherDossiersExtraits
            // 
            cmdAfficherDossiersExtraits.Location = new System.Drawing.Point(604, 10);
            cmdAfficherDossiersExtraits.Name = "cmdAfficherDossiersExtraits";
            cmdAfficherDossiersExtraits.Size = new System.Drawing.Size(115, 29);
            cmdAfficherDossiersExtraits.TabIndex = 13;
            cmdAfficherDossiersExtraits.Text = "Afficher";
            cmdAfficherDossiersExtraits.UseVisualStyleBackColor = true;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label21.Location = new System.Drawing.Point(15, 17);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(172, 15);
            Label21.TabIndex = 0;
            Label21.Text = "Afficher les dossiers extraits";
            // 
            // Panel7
            // 
            Panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel7.Controls.Add(cmdEffacerAllDossExtraits);
            Panel7.Controls.Add(Label25);
            Panel7.Location = new System.Drawing.Point(17, 175);
            Panel7.Name = "Panel7";
            Panel7.Size = new System.Drawing.Size(770, 47);
            Panel7.TabIndex = 14;
            // 
            // cmdEffacerAllDossExtraits
            // 
            cmdEffacerAllDossExtraits.Location = new System.Drawing.Point(604, 10);
            cmdEffacerAllDossExtraits.Name = "cmdEffacerAllDossExtraits";
            cmdEffacerAllDossExtraits.Size = new System.Drawing.Size(115, 29);
            cmdEffacerAllDossExtraits.TabIndex = 13;
            cmdEffacerAllDossExtraits.Text = "Effacer";
            cmdEffacerAllDossExtraits.UseVisualStyleBackColor = true;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label25.Location = new System.Drawing.Point(15, 17);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(350, 15);
            Label25.TabIndex = 0;
            Label25.Text = "Effacer l\'information \"dossier extrait\" pour tous les dossiers";
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.Location = new System.Drawing.Point(14, 15);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(507, 39);
            Label24.TabIndex = 13;
            Label24.Text = resources.GetString("Label24.Text");
            // 
            // Panel6
            // 
            Panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel6.Controls.Add(cmdEffacerOneDossExtrait);
            Panel6.Controls.Add(Label22);
            Panel6.Controls.Add(dbcDossierEffacerExtrait);
            Panel6.Controls.Add(Label23);
            Panel6.Location = new System.Drawing.Point(17, 82);
            Panel6.Name = "Panel6";
            Panel6.Size = new System.Drawing.Size(770, 76);
            Panel6.TabIndex = 2;
            // 
            // cmdEffacerOneDossExtrait
            // 
            cmdEffacerOneDossExtrait.Location = new System.Drawing.Point(604, 26);
            cmdEffacerOneDossExtrait.Name = "cmdEffacerOneDossExtrait";
            cmdEffacerOneDossExtrait.Size = new System.Drawing.Size(115, 29);
            cmdEffacerOneDossExtrait.TabIndex = 13;
            cmdEffacerOneDossExtrait.Text = "Effacer";
            cmdEffacerOneDossExtrait.UseVisualStyleBackColor = true;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Location = new System.Drawing.Point(15, 37);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(68, 13);
            Label22.TabIndex = 11;
            Label22.Text = "Code dossier";
            // 
            // dbcDossierEffacerExtrait
            // 
            dbcDossierEffacerExtrait.FormattingEnabled = true;
            dbcDossierEffacerExtrait.Location = new System.Drawing.Point(105, 34);
            dbcDossierEffacerExtrait.Name = "dbcDossierEffacerExtrait";
            dbcDossierEffacerExtrait.Size = new System.Drawing.Size(421, 21);
            dbcDossierEffacerExtrait.TabIndex = 10;
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label23.Location = new System.Drawing.Point(15, 10);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(312, 15);
            Label23.TabIndex = 0;
            Label23.Text = "Effacer l\'information \"dossier extrait\" pour un dossier";
            // 
            // Label51
            // 
            Label51.AutoSize = true;
            Label51.Location = new System.Drawing.Point(32, 177);
            Label51.Name = "Label51";
            Label51.Size = new System.Drawing.Size(78, 13);
            Label51.TabIndex = 5;
            Label51.Text = "Nouveau code";
            // 
            // txtNewCodeCommentaire
            // 
            txtNewCodeCommentaire.Location = new System.Drawing.Point(169, 174);
            txtNewCodeCommentaire.Name = "txtNewCodeCommentaire";
            txtNewCodeCommentaire.Size = new System.Drawing.Size(140, 20);
            txtNewCodeCommentaire.TabIndex = 6;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(19, 103);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(113, 13);
            Label11.TabIndex = 5;
            Label11.Text = "Nouveau code produit";
            // 
            // tabPageCalendriers
            // 
            tabPageCalendriers.Controls.Add(Label60);
            tabPageCalendriers.Controls.Add(Panel15);
            tabPageCalendriers.Location = new System.Drawing.Point(4, 22);
            tabPageCalendriers.Name = "tabPageCalendriers";
            tabPageCalendriers.Padding = new System.Windows.Forms.Padding(3);
            tabPageCalendriers.Size = new System.Drawing.Size(922, 414);
            tabPageCalendriers.TabIndex = 12;
            tabPageCalendriers.Text = "Calendriers";
            tabPageCalendriers.UseVisualStyleBackColor = true;
            // 
            // Label60
            // 
            Label60.AutoSize = true;
            Label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label60.Location = new System.Drawing.Point(40, 22);
            Label60.Name = "Label60";
            Label60.Size = new System.Drawing.Size(462, 15);
            Label60.TabIndex = 0;
            Label60.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // Panel15
            // 
            Panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel15.Controls.Add(Label61);
            Panel15.Controls.Add(txtNewLibelleCalendrierType02);
            Panel15.Controls.Add(Label56);
            Panel15.Controls.Add(txtNewCodeCalendrierType02);
            Panel15.Controls.Add(Label57);
            Panel15.Controls.Add(dbcCodeCalendrierTypeOld02);
            Panel15.Controls.Add(cmdRenommerCodeCalendrierType);
            Panel15.Controls.Add(Label58);
            Panel15.Controls.Add(Label59);
            Panel15.Location = new System.Drawing.Point(22, 55);
            Panel15.Name = "Panel15";
            Panel15.Size = new System.Drawing.Size(849, 169);
            Panel15.TabIndex = 1;
            // 
            // Label61
            // 
            Label61.AutoSize = true;
            Label61.Location = new System.Drawing.Point(26, 89);
            Label61.Name = "Label61";
            Label61.Size = new System.Drawing.Size(80, 13);
            Label61.TabIndex = 5;
            Label61.Text = "Nouveau libellé";
            // 
            // txtNewLibelleCalendrierType02
            // 
            txtNewLibelleCalendrierType02.Location = new System.Drawing.Point(193, 86);
            txtNewLibelleCalendrierType02.Name = "txtNewLibelleCalendrierType02";
            txtNewLibelleCalendrierType02.Size = new System.Drawing.Size(140, 20);
            txtNewLibelleCalendrierType02.TabIndex = 6;
            // 
            // Label56
            // 
            Label56.AutoSize = true;
            Label56.Location = new System.Drawing.Point(26, 61);
            Label56.Name = "Label56";
            Label56.Size = new System.Drawing.Size(78, 13);
            Label56.TabIndex = 3;
            Label56.Text = "Nouveau code";
            // 
            // txtNewCodeCalendrierType02
            // 
            txtNewCodeCalendrierType02.Location = new System.Drawing.Point(193, 58);
            txtNewCodeCalendrierType02.Name = "txtNewCodeCalendrierType02";
            txtNewCodeCalendrierType02.Size = new System.Drawing.Size(140, 20);
            txtNewCodeCalendrierType02.TabIndex = 4;
            // 
            // Label57
            // 
            Label57.AutoSize = true;
            Label57.Location = new System.Drawing.Point(26, 34);
            Label57.Name = "Label57";
            Label57.Size = new System.Drawing.Size(116, 13);
            Label57.TabIndex = 1;
            Label57.Text = "Ancien code calendrier";
            // 
            // dbcCodeCalendrierTypeOld02
            // 
            dbcCodeCalendrierTypeOld02.FormattingEnabled = true;
            dbcCodeCalendrierTypeOld02.Location = new System.Drawing.Point(193, 31);
            dbcCodeCalendrierTypeOld02.Name = "dbcCodeCalendrierTypeOld02";
            dbcCodeCalendrierTypeOld02.Size = new System.Drawing.Size(421, 21);
            dbcCodeCalendrierTypeOld02.TabIndex = 2;
            // 
            // cmdRenommerCodeCalendrierType
            // 
            cmdRenommerCodeCalendrierType.Location = new System.Drawing.Point(641, 53);
            cmdRenommerCodeCalendrierType.Name = "cmdRenommerCodeCalendrierType";
            cmdRenommerCodeCalendrierType.Size = new System.Drawing.Size(115, 29);
            cmdRenommerCodeCalendrierType.TabIndex = 7;
            cmdRenommerCodeCalendrierType.Text = "Changer";
            cmdRenommerCodeCalendrierType.UseVisualStyleBackColor = true;
            // 
            // Label58
            // 
            Label58.AutoSize = true;
            Label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label58.Location = new System.Drawing.Point(17, 123);
            Label58.Name = "Label58";
            Label58.Size = new System.Drawing.Size(592, 28);
            Label58.TabIndex = 8;
            Label58.Text = resources.GetString("Label58.Text");
            // 
            // Label59
            // 
            Label59.AutoSize = true;
            Label59.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label59.Location = new System.Drawing.Point(14, 8);
            Label59.Name = "Label59";
            Label59.Size = new System.Drawing.Size(242, 15);
            Label59.TabIndex = 0;
            Label59.Text = "Changement du code d\'un calendrier type";
            // 
            // tabPageSemaineType
            // 
            tabPageSemaineType.Controls.Add(Label62);
            tabPageSemaineType.Controls.Add(Panel16);
            tabPageSemaineType.Location = new System.Drawing.Point(4, 22);
            tabPageSemaineType.Name = "tabPageSemaineType";
            tabPageSemaineType.Padding = new System.Windows.Forms.Padding(3);
            tabPageSemaineType.Size = new System.Drawing.Size(922, 414);
            tabPageSemaineType.TabIndex = 13;
            tabPageSemaineType.Text = "Semaine type";
            tabPageSemaineType.UseVisualStyleBackColor = true;
            // 
            // Label62
            // 
            Label62.AutoSize = true;
            Label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label62.Location = new System.Drawing.Point(40, 22);
            Label62.Name = "Label62";
            Label62.Size = new System.Drawing.Size(462, 15);
            Label62.TabIndex = 2;
            Label62.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // Panel16
            // 
            Panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel16.Controls.Add(Label63);
            Panel16.Controls.Add(txtNewLibelleSemaineType02);
            Panel16.Controls.Add(Label64);
            Panel16.Controls.Add(txtNewCodeSemaineType02);
            Panel16.Controls.Add(Label65);
            Panel16.Controls.Add(dbcCodeSemaineTypeOld02);
            Panel16.Controls.Add(cmdRenommerCodeSemaineType);
            Panel16.Controls.Add(Label66);
            Panel16.Controls.Add(Label67);
            Panel16.Location = new System.Drawing.Point(22, 55);
            Panel16.Name = "Panel16";
            Panel16.Size = new System.Drawing.Size(849, 154);
            Panel16.TabIndex = 3;
            // 
            // Label63
            // 
            Label63.AutoSize = true;
            Label63.Location = new System.Drawing.Point(26, 89);
            Label63.Name = "Label63";
            Label63.Size = new System.Drawing.Size(80, 13);
            Label63.TabIndex = 5;
            Label63.Text = "Nouveau libellé";
            // 
            // txtNewLibelleSemaineType02
            // 
            txtNewLibelleSemaineType02.Location = new System.Drawing.Point(193, 86);
            txtNewLibelleSemaineType02.Name = "txtNewLibelleSemaineType02";
            txtNewLibelleSemaineType02.Size = new System.Drawing.Size(140, 20);
            txtNewLibelleSemaineType02.TabIndex = 6;
            // 
            // Label64
            // 
            Label64.AutoSize = true;
            Label64.Location = new System.Drawing.Point(26, 61);
            Label64.Name = "Label64";
            Label64.Size = new System.Drawing.Size(78, 13);
            Label64.TabIndex = 3;
            Label64.Text = "Nouveau code";
            // 
            // txtNewCodeSemaineType02
            // 
            txtNewCodeSemaineType02.Location = new System.Drawing.Point(193, 58);
            txtNewCodeSemaineType02.Name = "txtNewCodeSemaineType02";
            txtNewCodeSemaineType02.Size = new System.Drawing.Size(140, 20);
            txtNewCodeSemaineType02.TabIndex = 4;
            // 
            // Label65
            // 
            Label65.AutoSize = true;
            Label65.Location = new System.Drawing.Point(26, 34);
            Label65.Name = "Label65";
            Label65.Size = new System.Drawing.Size(132, 13);
            Label65.TabIndex = 1;
            Label65.Text = "Ancien code semaine type";
            // 
            // dbcCodeSemaineTypeOld02
            // 
            dbcCodeSemaineTypeOld02.FormattingEnabled = true;
            dbcCodeSemaineTypeOld02.Location = new System.Drawing.Point(193, 31);
            dbcCodeSemaineTypeOld02.Name = "dbcCodeSemaineTypeOld02";
            dbcCodeSemaineTypeOld02.Size = new System.Drawing.Size(421, 21);
            dbcCodeSemaineTypeOld02.TabIndex = 2;
            // 
            // cmdRenommerCodeSemaineType
            // 
            cmdRenommerCodeSemaineType.Location = new System.Drawing.Point(641, 53);
            cmdRenommerCodeSemaineType.Name = "cmdRenommerCodeSemaineType";
            cmdRenommerCodeSemaineType.Size = new System.Drawing.Size(115, 29);
            cmdRenommerCodeSemaineType.TabIndex = 7;
            cmdRenommerCodeSemaineType.Text = "Changer";
            cmdRenommerCodeSemaineType.UseVisualStyleBackColor = true;
            // 
            // Label66
            // 
            Label66.AutoSize = true;
            Label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label66.Location = new System.Drawing.Point(17, 123);
            Label66.Name = "Label66";
            Label66.Size = new System.Drawing.Size(637, 15);
            Label66.TabIndex = 8;
            Label66.Text = "Pour changer un code d\'une semaine type (budgets des temps et plannings). Le nouveau code ne doit pas déjà exister dans la base. ";
            // 
            // Label67
            // 
            Label67.AutoSize = true;
            Label67.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label67.Location = new System.Drawing.Point(14, 8);
            Label67.Name = "Label67";
            Label67.Size = new System.Drawing.Size(240, 15);
            Label67.TabIndex = 0;
            Label67.Text = "Changement du code d\'une semaine type";
            // 
            // cmdRenommerLibCom
            // 
            cmdRenommerLibCom.Location = new System.Drawing.Point(619, 207);
            cmdRenommerLibCom.Name = "cmdRenommerLibCom";
            cmdRenommerLibCom.Size = new System.Drawing.Size(115, 29);
            cmdRenommerLibCom.TabIndex = 7;
            cmdRenommerLibCom.Text = "Changer";
            cmdRenommerLibCom.UseVisualStyleBackColor = true;
            // 
            // cmdQuitter
            // 
            cmdQuitter.Location = new System.Drawing.Point(772, 455);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new System.Drawing.Size(115, 29);
            cmdQuitter.TabIndex = 8;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // Label50
            // 
            Label50.AutoSize = true;
            Label50.Location = new System.Drawing.Point(32, 139);
            Label50.Name = "Label50";
            Label50.Size = new System.Drawing.Size(106, 13);
            Label50.TabIndex = 3;
            Label50.Text = "Libellé - commentaire";
            // 
            // tabPageLibComm1
            // 
            tabPageLibComm1.Controls.Add(Label45);
            tabPageLibComm1.Controls.Add(cmdLancerLibComm);
            tabPageLibComm1.Controls.Add(Label44);
            tabPageLibComm1.Controls.Add(dbcEntiteDestLibComm);
            tabPageLibComm1.Controls.Add(Label43);
            tabPageLibComm1.Controls.Add(dbcEntiteOrigLibComm);
            tabPageLibComm1.Controls.Add(GroupBox5);
            tabPageLibComm1.Controls.Add(Label42);
            tabPageLibComm1.Location = new System.Drawing.Point(4, 22);
            tabPageLibComm1.Name = "tabPageLibComm1";
            tabPageLibComm1.Padding = new System.Windows.Forms.Padding(3);
            tabPageLibComm1.Size = new System.Drawing.Size(922, 414);
            tabPageLibComm1.TabIndex = 10;
            tabPageLibComm1.Text = "Lib/Comm. (1)";
            tabPageLibComm1.UseVisualStyleBackColor = true;
            // 
            // Label45
            // 
            Label45.AutoSize = true;
            Label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label45.Location = new System.Drawing.Point(54, 310);
            Label45.Name = "Label45";
            Label45.Size = new System.Drawing.Size(528, 28);
            Label45.TabIndex = 7;
            Label45.Text = resources.GetString("Label45.Text");
            // 
            // cmdLancerLibComm
            // 
            cmdLancerLibComm.Location = new System.Drawing.Point(407, 190);
            cmdLancerLibComm.Name = "cmdLancerLibComm";
            cmdLancerLibComm.Size = new System.Drawing.Size(115, 29);
            cmdLancerLibComm.TabIndex = 6;
            cmdLancerLibComm.Text = "Lancer";
            cmdLancerLibComm.UseVisualStyleBackColor = true;
            // 
            // Label44
            // 
            Label44.AutoSize = true;
            Label44.Location = new System.Drawing.Point(44, 105);
            Label44.Name = "Label44";
            Label44.Size = new System.Drawing.Size(88, 13);
            Label44.TabIndex = 3;
            Label44.Text = "Entité destination";
            // 
            // dbcEntiteDestLibComm
            // 
            dbcEntiteDestLibComm.FormattingEnabled = true;
            dbcEntiteDestLibComm.Location = new System.Drawing.Point(161, 102);
            dbcEntiteDestLibComm.Name = "dbcEntiteDestLibComm";
            dbcEntiteDestLibComm.Size = new System.Drawing.Size(421, 21);
            dbcEntiteDestLibComm.TabIndex = 4;
            // 
            // Label43
            // 
            Label43.AutoSize = true;
            Label43.Location = new System.Drawing.Point(44, 78);
            Label43.Name = "Label43";
            Label43.Size = new System.Drawing.Size(68, 13);
            Label43.TabIndex = 1;
            Label43.Text = "Entité origine";
            // 
            // dbcEntiteOrigLibComm
            // 
            dbcEntiteOrigLibComm.FormattingEnabled = true;
            dbcEntiteOrigLibComm.Location = new System.Drawing.Point(161, 75);
            dbcEntiteOrigLibComm.Name = "dbcEntiteOrigLibComm";
            dbcEntiteOrigLibComm.Size = new System.Drawing.Size(421, 21);
            dbcEntiteOrigLibComm.TabIndex = 2;
            // 
            // GroupBox5
            // 
            GroupBox5.Controls.Add(optLibCommEditerEntDest);
            GroupBox5.Controls.Add(optLibCommEditerEntOrig);
            GroupBox5.Controls.Add(optLibCommCopier);
            GroupBox5.Controls.Add(optLibCommTransferer);
            GroupBox5.Location = new System.Drawing.Point(47, 148);
            GroupBox5.Name = "GroupBox5";
            GroupBox5.Size = new System.Drawing.Size(319, 122);
            GroupBox5.TabIndex = 5;
            GroupBox5.TabStop = false;
            GroupBox5.Text = "Traitement";
            // 
            // optLibCommEditerEntDest
            // 
            optLibCommEditerEntDest.AutoSize = true;
            optLibCommEditerEntDest.Location = new System.Drawing.Point(11, 88);
            optLibCommEditerEntDest.Name = "optLibCommEditerEntDest";
            optLibCommEditerEntDest.Size = new System.Drawing.Size(271, 17);
            optLibCommEditerEntDest.TabIndex = 3;
            optLibCommEditerEntDest.Text = "Editer les libellés et commentaires : entité destination";
            optLibCommEditerEntDest.UseVisualStyleBackColor = true;
            // 
            // optLibCommEditerEntOrig
            // 
            optLibCommEditerEntOrig.AutoSize = true;
            optLibCommEditerEntOrig.Checked = true;
            optLibCommEditerEntOrig.Location = new System.Drawing.Point(11, 65);
            optLibCommEditerEntOrig.Name = "optLibCommEditerEntOrig";
            optLibCommEditerEntOrig.Size = new System.Drawing.Size(251, 17);
            optLibCommEditerEntOrig.TabIndex = 2;
            optLibCommEditerEntOrig.TabStop = true;
            optLibCommEditerEntOrig.Text = "Editer les libellés et commentaires : entité origine";
            optLibCommEditerEntOrig.UseVisualStyleBackColor = true;
            // 
            // optLibCommCopier
            // 
            optLibCommCopier.AutoSize = true;
            optLibCommCopier.Location = new System.Drawing.Point(11, 42);
            optLibCommCopier.Name = "optLibCommCopier";
            optLibCommCopier.Size = new System.Drawing.Size(185, 17);
            optLibCommCopier.TabIndex = 1;
            optLibCommCopier.Text = "Copier les libellés et commentaires";
            optLibCommCopier.UseVisualStyleBackColor = true;
            // 
            // optLibCommTransferer
            // 
            optLibCommTransferer.AutoSize = true;
            optLibCommTransferer.Location = new System.Drawing.Point(11, 19);
            optLibCommTransferer.Name = "optLibCommTransferer";
            optLibCommTransferer.Size = new System.Drawing.Size(203, 17);
            optLibCommTransferer.TabIndex = 0;
            optLibCommTransferer.Text = "Transférer les libellés et commentaires";
            optLibCommTransferer.UseVisualStyleBackColor = true;
            // 
            // Label42
            // 
            Label42.AutoSize = true;
            Label42.Location = new System.Drawing.Point(27, 22);
            Label42.Name = "Label42";
            Label42.Size = new System.Drawing.Size(460, 26);
            Label42.TabIndex = 0;
            Label42.Text = "Transférer ou copier les libellés et commentaires d\'une entité vers une autre entité.\r\nCette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // dbcCommentaireRename
            // 
            dbcCommentaireRename.FormattingEnabled = true;
            dbcCommentaireRename.Location = new System.Drawing.Point(169, 136);
            dbcCommentaireRename.Name = "dbcCommentaireRename";
            dbcCommentaireRename.Size = new System.Drawing.Size(421, 21);
            dbcCommentaireRename.TabIndex = 4;
            // 
            // Label49
            // 
            Label49.AutoSize = true;
            Label49.Location = new System.Drawing.Point(50, 24);
            Label49.Name = "Label49";
            Label49.Size = new System.Drawing.Size(460, 26);
            Label49.TabIndex = 0;
            Label49.Text = "Changer le mnemo (code) des libellés et commentaires d\'une entité.\r\nCette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // Label48
            // 
            Label48.AutoSize = true;
            Label48.Location = new System.Drawing.Point(32, 103);
            Label48.Name = "Label48";
            Label48.Size = new System.Drawing.Size(34, 13);
            Label48.TabIndex = 1;
            Label48.Text = "Entité";
            // 
            // dbcEntiteRenameLibComm
            // 
            dbcEntiteRenameLibComm.FormattingEnabled = true;
            dbcEntiteRenameLibComm.Location = new System.Drawing.Point(169, 100);
            dbcEntiteRenameLibComm.Name = "dbcEntiteRenameLibComm";
            dbcEntiteRenameLibComm.Size = new System.Drawing.Size(421, 21);
            dbcEntiteRenameLibComm.TabIndex = 2;
            // 
            // tabPageLibComm2
            // 
            tabPageLibComm2.Controls.Add(cmdRenommerLibCom);
            tabPageLibComm2.Controls.Add(Label51);
            tabPageLibComm2.Controls.Add(txtNewCodeCommentaire);
            tabPageLibComm2.Controls.Add(Label50);
            tabPageLibComm2.Controls.Add(dbcCommentaireRename);
            tabPageLibComm2.Controls.Add(Label49);
            tabPageLibComm2.Controls.Add(Label48);
            tabPageLibComm2.Controls.Add(dbcEntiteRenameLibComm);
            tabPageLibComm2.Location = new System.Drawing.Point(4, 22);
            tabPageLibComm2.Name = "tabPageLibComm2";
            tabPageLibComm2.Padding = new System.Windows.Forms.Padding(3);
            tabPageLibComm2.Size = new System.Drawing.Size(922, 414);
            tabPageLibComm2.TabIndex = 11;
            tabPageLibComm2.Text = "Lib/Comm. (2)";
            tabPageLibComm2.UseVisualStyleBackColor = true;
            // 
            // dbcCodeProduitNew
            // 
            dbcCodeProduitNew.FormattingEnabled = true;
            dbcCodeProduitNew.Location = new System.Drawing.Point(174, 100);
            dbcCodeProduitNew.Name = "dbcCodeProduitNew";
            dbcCodeProduitNew.Size = new System.Drawing.Size(421, 21);
            dbcCodeProduitNew.TabIndex = 6;
            // 
            // Label36
            // 
            Label36.AutoSize = true;
            Label36.Location = new System.Drawing.Point(35, 46);
            Label36.Name = "Label36";
            Label36.Size = new System.Drawing.Size(114, 13);
            Label36.TabIndex = 73;
            Label36.Text = "Nom de la feuille Excel";
            // 
            // cmdAideLancerSupprDossier01
            // 
            cmdAideLancerSupprDossier01.Location = new System.Drawing.Point(808, 297);
            cmdAideLancerSupprDossier01.Name = "cmdAideLancerSupprDossier01";
            cmdAideLancerSupprDossier01.Size = new System.Drawing.Size(24, 19);
            cmdAideLancerSupprDossier01.TabIndex = 81;
            cmdAideLancerSupprDossier01.Text = "?";
            cmdAideLancerSupprDossier01.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(cmdSelectDossierSuppr01);
            GroupBox2.Controls.Add(txtNomDossierSelSuppr01);
            GroupBox2.Controls.Add(txtCodeDossierSelSuppr01);
            GroupBox2.Location = new System.Drawing.Point(38, 141);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(405, 52);
            GroupBox2.TabIndex = 79;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Dossier sélectionné";
            // 
            // cmdSelectDossierSuppr01
            // 
            cmdSelectDossierSuppr01.BackColor = System.Drawing.SystemColors.Control;
            cmdSelectDossierSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
            cmdSelectDossierSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdSelectDossierSuppr01.Location = new System.Drawing.Point(369, 19);
            cmdSelectDossierSuppr01.Name = "cmdSelectDossierSuppr01";
            cmdSelectDossierSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdSelectDossierSuppr01.Size = new System.Drawing.Size(24, 19);
            cmdSelectDossierSuppr01.TabIndex = 80;
            cmdSelectDossierSuppr01.Text = "...";
            cmdSelectDossierSuppr01.UseVisualStyleBackColor = false;
            // 
            // txtNomDossierSelSuppr01
            // 
            txtNomDossierSelSuppr01.Location = new System.Drawing.Point(11, 19);
            txtNomDossierSelSuppr01.Name = "txtNomDossierSelSuppr01";
            txtNomDossierSelSuppr01.ReadOnly = true;
            txtNomDossierSelSuppr01.Size = new System.Drawing.Size(269, 20);
            txtNomDossierSelSuppr01.TabIndex = 79;
            // 
            // txtCodeDossierSelSuppr01
            // 
            txtCodeDossierSelSuppr01.Location = new System.Drawing.Point(286, 19);
            txtCodeDossierSelSuppr01.Name = "txtCodeDossierSelSuppr01";
            txtCodeDossierSelSuppr01.ReadOnly = true;
            txtCodeDossierSelSuppr01.Size = new System.Drawing.Size(77, 20);
            txtCodeDossierSelSuppr01.TabIndex = 78;
            // 
            // cmdLancerSupprDossier01
            // 
            cmdLancerSupprDossier01.Location = new System.Drawing.Point(694, 292);
            cmdLancerSupprDossier01.Name = "cmdLancerSupprDossier01";
            cmdLancerSupprDossier01.Size = new System.Drawing.Size(105, 29);
            cmdLancerSupprDossier01.TabIndex = 77;
            cmdLancerSupprDossier01.Text = "Lancer";
            cmdLancerSupprDossier01.UseVisualStyleBackColor = true;
            // 
            // Label33
            // 
            Label33.AutoSize = true;
            Label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label33.Location = new System.Drawing.Point(38, 17);
            Label33.Name = "Label33";
            Label33.Size = new System.Drawing.Size(462, 15);
            Label33.TabIndex = 76;
            Label33.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(cmdAideOpt01SupprDossiersFileExcel);
            GroupBox1.Controls.Add(opt01SupprDossiersFileExcel);
            GroupBox1.Controls.Add(opt01SupprDossierJournalTraitement);
            GroupBox1.Controls.Add(opt01SupprOneDossier01);
            GroupBox1.Controls.Add(opt01SupprDossInexistInCoala);
            GroupBox1.Controls.Add(opt01EditerDossInexistInCoala);
            GroupBox1.Controls.Add(opt01SupprDossSansMissInexistInCoala);
            GroupBox1.Controls.Add(opt01EditerDossSansMissInexistInCoala);
            GroupBox1.Location = new System.Drawing.Point(38, 210);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(629, 182);
            GroupBox1.TabIndex = 75;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Lancer ...";
            // 
            // cmdAideOpt01SupprDossiersFileExcel
            // 
            cmdAideOpt01SupprDossiersFileExcel.Location = new System.Drawing.Point(401, 136);
            cmdAideOpt01SupprDossiersFileExcel.Name = "cmdAideOpt01SupprDossiersFileExcel";
            cmdAideOpt01SupprDossiersFileExcel.Size = new System.Drawing.Size(24, 19);
            cmdAideOpt01SupprDossiersFileExcel.TabIndex = 130;
            cmdAideOpt01SupprDossiersFileExcel.Text = "?";
            cmdAideOpt01SupprDossiersFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt01SupprDossiersFileExcel
            // 
            opt01SupprDossiersFileExcel.AutoSize = true;
            opt01SupprDossiersFileExcel.Location = new System.Drawing.Point(11, 136);
            opt01SupprDossiersFileExcel.Name = "opt01SupprDossiersFileExcel";
            opt01SupprDossiersFileExcel.Size = new System.Drawing.Size(251, 17);
            opt01SupprDossiersFileExcel.TabIndex = 6;
            opt01SupprDossiersFileExcel.TabStop = true;
            opt01SupprDossiersFileExcel.Text = "Supprimer des dossiers à partir d\'un fichier Excel";
            opt01SupprDossiersFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt01SupprDossierJournalTraitement
            // 
            opt01SupprDossierJournalTraitement.AutoSize = true;
            opt01SupprDossierJournalTraitement.Location = new System.Drawing.Point(11, 159);
            opt01SupprDossierJournalTraitement.Name = "opt01SupprDossierJournalTraitement";
            opt01SupprDossierJournalTraitement.Size = new System.Drawing.Size(162, 17);
            opt01SupprDossierJournalTraitement.TabIndex = 5;
            opt01SupprDossierJournalTraitement.TabStop = true;
            opt01SupprDossierJournalTraitement.Text = "Voir le journal des traitements";
            opt01SupprDossierJournalTraitement.UseVisualStyleBackColor = true;
            // 
            // opt01SupprOneDossier01
            // 
            opt01SupprOneDossier01.AutoSize = true;
            opt01SupprOneDossier01.Location = new System.Drawing.Point(11, 111);
            opt01SupprOneDossier01.Name = "opt01SupprOneDossier01";
            opt01SupprOneDossier01.Size = new System.Drawing.Size(254, 17);
            opt01SupprOneDossier01.TabIndex = 4;
            opt01SupprOneDossier01.TabStop = true;
            opt01SupprOneDossier01.Text = "Supprimer un dossier (voir \"Dossier sélectionné\")";
            opt01SupprOneDossier01.UseVisualStyleBackColor = true;
            // 
            // opt01SupprDossInexistInCoala
            // 
            opt01SupprDossInexistInCoala.AutoSize = true;
            opt01SupprDossInexistInCoala.Location = new System.Drawing.Point(11, 88);
            opt01SupprDossInexistInCoala.Name = "opt01SupprDossInexistInCoala";
            opt01SupprDossInexistInCoala.Size = new System.Drawing.Size(558, 17);
            opt01SupprDossInexistInCoala.TabIndex = 3;
            opt01SupprDossInexistInCoala.TabStop = true;
            opt01SupprDossInexistInCoala.Text = "Supprimer les dossiers n\'existant pas dans Sage Production Experts (avec ou sans mission/groupe de facturation)";
            opt01SupprDossInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt01EditerDossInexistInCoala
            // 
            opt01EditerDossInexistInCoala.AutoSize = true;
            opt01EditerDossInexistInCoala.Location = new System.Drawing.Point(11, 65);
            opt01EditerDossInexistInCoala.Name = "opt01EditerDossInexistInCoala";
            opt01EditerDossInexistInCoala.Size = new System.Drawing.Size(538, 17);
            opt01EditerDossInexistInCoala.TabIndex = 2;
            opt01EditerDossInexistInCoala.TabStop = true;
            opt01EditerDossInexistInCoala.Text = "Editer les dossiers n\'existant pas dans Sage Production Experts (avec ou sans mission/groupe de facturation)";
            opt01EditerDossInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt01SupprDossSansMissInexistInCoala
            // 
            opt01SupprDossSansMissInexistInCoala.AutoSize = true;
            opt01SupprDossSansMissInexistInCoala.Location = new System.Drawing.Point(11, 42);
            opt01SupprDossSansMissInexistInCoala.Name = "opt01SupprDossSansMissInexistInCoala";
            opt01SupprDossSansMissInexistInCoala.Size = new System.Drawing.Size(522, 17);
            opt01SupprDossSansMissInexistInCoala.TabIndex = 1;
            opt01SupprDossSansMissInexistInCoala.TabStop = true;
            opt01SupprDossSansMissInexistInCoala.Text = "Supprimer les dossiers sans mission/groupe de facturation et n\'existant pas dans Sage Production Experts";
            opt01SupprDossSansMissInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt01EditerDossSansMissInexistInCoala
            // 
            opt01EditerDossSansMissInexistInCoala.AutoSize = true;
            opt01EditerDossSansMissInexistInCoala.Location = new System.Drawing.Point(11, 19);
            opt01EditerDossSansMissInexistInCoala.Name = "opt01EditerDossSansMissInexistInCoala";
            opt01EditerDossSansMissInexistInCoala.Size = new System.Drawing.Size(502, 17);
            opt01EditerDossSansMissInexistInCoala.TabIndex = 0;
            opt01EditerDossSansMissInexistInCoala.TabStop = true;
            opt01EditerDossSansMissInexistInCoala.Text = "Editer les dossiers sans mission/groupe de facturation et n\'existant pas dans Sage Production Experts";
            opt01EditerDossSansMissInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // tabPageCollaborateurs1
            // 
            tabPageCollaborateurs1.Controls.Add(Panel14);
            tabPageCollaborateurs1.Controls.Add(Panel12);
            tabPageCollaborateurs1.Controls.Add(Panel3);
            tabPageCollaborateurs1.Controls.Add(Label8);
            tabPageCollaborateurs1.Location = new System.Drawing.Point(4, 22);
            tabPageCollaborateurs1.Name = "tabPageCollaborateurs1";
            tabPageCollaborateurs1.Padding = new System.Windows.Forms.Padding(3);
            tabPageCollaborateurs1.Size = new System.Drawing.Size(922, 414);
            tabPageCollaborateurs1.TabIndex = 1;
            tabPageCollaborateurs1.Text = "Collaborateurs (1)";
            tabPageCollaborateurs1.UseVisualStyleBackColor = true;
            // 
            // Panel14
            // 
            Panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel14.Controls.Add(Label52);
            Panel14.Controls.Add(cmdChangerCodesCollaboWithFile);
            Panel14.Controls.Add(cmdChoixFichierChgtCodeCollabo);
            Panel14.Controls.Add(txtPathFileNameChgtCodeCollaboWithFile);
            Panel14.Controls.Add(Label53);
            Panel14.Controls.Add(Label54);
            Panel14.Location = new System.Drawing.Point(22, 137);
            Panel14.Name = "Panel14";
            Panel14.Size = new System.Drawing.Size(849, 133);
            Panel14.TabIndex = 2;
            // 
            // Label52
            // 
            Label52.BackColor = System.Drawing.SystemColors.Control;
            Label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label52.Cursor = System.Windows.Forms.Cursors.Default;
            Label52.ForeColor = System.Drawing.SystemColors.ControlText;
            Label52.Location = new System.Drawing.Point(19, 72);
            Label52.Name = "Label52";
            Label52.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label52.Size = new System.Drawing.Size(809, 49);
            Label52.TabIndex = 5;
            Label52.Text = resources.GetString("Label52.Text");
            // 
            // cmdChangerCodesCollaboWithFile
            // 
            cmdChangerCodesCollaboWithFile.Location = new System.Drawing.Point(641, 37);
            cmdChangerCodesCollaboWithFile.Name = "cmdChangerCodesCollaboWithFile";
            cmdChangerCodesCollaboWithFile.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodesCollaboWithFile.TabIndex = 4;
            cmdChangerCodesCollaboWithFile.Text = "Changer";
            cmdChangerCodesCollaboWithFile.UseVisualStyleBackColor = true;
            // 
            // cmdChoixFichierChgtCodeCollabo
            // 
            cmdChoixFichierChgtCodeCollabo.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFichierChgtCodeCollabo.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFichierChgtCodeCollabo.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFichierChgtCodeCollabo.Location = new System.Drawing.Point(441, 47);
            cmdChoixFichierChgtCodeCollabo.Name = "cmdChoixFichierChgtCodeCollabo";
            cmdChoixFichierChgtCodeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFichierChgtCodeCollabo.Size = new System.Drawing.Size(24, 19);
            cmdChoixFichierChgtCodeCollabo.TabIndex = 3;
            cmdChoixFichierChgtCodeCollabo.Text = "...";
            cmdChoixFichierChgtCodeCollabo.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameChgtCodeCollaboWithFile
            // 
            txtPathFileNameChgtCodeCollaboWithFile.Location = new System.Drawing.Point(48, 46);
            txtPathFileNameChgtCodeCollaboWithFile.Name = "txtPathFileNameChgtCodeCollaboWithFile";
            txtPathFileNameChgtCodeCollaboWithFile.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameChgtCodeCollaboWithFile.TabIndex = 2;
            // 
            // Label53
            // 
            Label53.AutoSize = true;
            Label53.Location = new System.Drawing.Point(27, 30);
            Label53.Name = "Label53";
            Label53.Size = new System.Drawing.Size(371, 13);
            Label53.TabIndex = 1;
            Label53.Text = "Chemin+nom du fichier contenant la liste des codes collaborateur à renommer";
            // 
            // Label54
            // 
            Label54.AutoSize = true;
            Label54.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label54.Location = new System.Drawing.Point(12, 11);
            Label54.Name = "Label54";
            Label54.Size = new System.Drawing.Size(213, 15);
            Label54.TabIndex = 0;
            Label54.Text = "Changement de codes collaborateur";
            // 
            // Panel12
            // 
            Panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel12.Controls.Add(Label38);
            Panel12.Controls.Add(txtNewCodeCollabo02);
            Panel12.Controls.Add(Label39);
            Panel12.Controls.Add(dbcCodeCollaboOld02);
            Panel12.Controls.Add(cmdChangerCodeCollabo02);
            Panel12.Controls.Add(Label40);
            Panel12.Controls.Add(Label41);
            Panel12.Location = new System.Drawing.Point(22, 286);
            Panel12.Name = "Panel12";
            Panel12.Size = new System.Drawing.Size(849, 112);
            Panel12.TabIndex = 3;
            // 
            // Label38
            // 
            Label38.AutoSize = true;
            Label38.Location = new System.Drawing.Point(26, 61);
            Label38.Name = "Label38";
            Label38.Size = new System.Drawing.Size(78, 13);
            Label38.TabIndex = 3;
            Label38.Text = "Nouveau code";
            // 
            // txtNewCodeCollabo02
            // 
            txtNewCodeCollabo02.Location = new System.Drawing.Point(193, 58);
            txtNewCodeCollabo02.Name = "txtNewCodeCollabo02";
            txtNewCodeCollabo02.Size = new System.Drawing.Size(140, 20);
            txtNewCodeCollabo02.TabIndex = 4;
            // 
            // Label39
            // 
            Label39.AutoSize = true;
            Label39.Location = new System.Drawing.Point(26, 34);
            Label39.Name = "Label39";
            Label39.Size = new System.Drawing.Size(131, 13);
            Label39.TabIndex = 1;
            Label39.Text = "Ancien code collaborateur";
            // 
            // dbcCodeCollaboOld02
            // 
            dbcCodeCollaboOld02.FormattingEnabled = true;
            dbcCodeCollaboOld02.Location = new System.Drawing.Point(193, 31);
            dbcCodeCollaboOld02.Name = "dbcCodeCollaboOld02";
            dbcCodeCollaboOld02.Size = new System.Drawing.Size(421, 21);
            dbcCodeCollaboOld02.TabIndex = 2;
            // 
            // cmdChangerCodeCollabo02
            // 
            cmdChangerCodeCollabo02.Location = new System.Drawing.Point(641, 53);
            cmdChangerCodeCollabo02.Name = "cmdChangerCodeCollabo02";
            cmdChangerCodeCollabo02.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodeCollabo02.TabIndex = 5;
            cmdChangerCodeCollabo02.Text = "Changer";
            cmdChangerCodeCollabo02.UseVisualStyleBackColor = true;
            // 
            // Label40
            // 
            Label40.AutoSize = true;
            Label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label40.Location = new System.Drawing.Point(17, 87);
            Label40.Name = "Label40";
            Label40.Size = new System.Drawing.Size(449, 15);
            Label40.TabIndex = 6;
            Label40.Text = "Pour changer un code collaborateur. Le nouveau code ne doit pas déjà exister dans la base. ";
            // 
            // Label41
            // 
            Label41.AutoSize = true;
            Label41.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label41.Location = new System.Drawing.Point(14, 8);
            Label41.Name = "Label41";
            Label41.Size = new System.Drawing.Size(216, 15);
            Label41.TabIndex = 0;
            Label41.Text = "Changement d\'un code collaborateur";
            // 
            // Panel3
            // 
            Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel3.Controls.Add(cmdAideChangerCodeCollabo01);
            Panel3.Controls.Add(cmdChangerCodeCollabo01);
            Panel3.Controls.Add(Label10);
            Panel3.Controls.Add(dbcCodeCollaboNew01);
            Panel3.Controls.Add(Label9);
            Panel3.Controls.Add(dbcCodeCollaboOld01);
            Panel3.Controls.Add(Label7);
            Panel3.Location = new System.Drawing.Point(22, 36);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(849, 88);
            Panel3.TabIndex = 1;
            // 
            // cmdAideChangerCodeCollabo01
            // 
            cmdAideChangerCodeCollabo01.Location = new System.Drawing.Point(762, 46);
            cmdAideChangerCodeCollabo01.Name = "cmdAideChangerCodeCollabo01";
            cmdAideChangerCodeCollabo01.Size = new System.Drawing.Size(24, 19);
            cmdAideChangerCodeCollabo01.TabIndex = 6;
            cmdAideChangerCodeCollabo01.Text = "?";
            cmdAideChangerCodeCollabo01.UseVisualStyleBackColor = true;
            // 
            // cmdChangerCodeCollabo01
            // 
            cmdChangerCodeCollabo01.Location = new System.Drawing.Point(641, 41);
            cmdChangerCodeCollabo01.Name = "cmdChangerCodeCollabo01";
            cmdChangerCodeCollabo01.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodeCollabo01.TabIndex = 5;
            cmdChangerCodeCollabo01.Text = "Changer";
            cmdChangerCodeCollabo01.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(16, 57);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(142, 13);
            Label10.TabIndex = 3;
            Label10.Text = "Nouveau code collaborateur";
            // 
            // dbcCodeCollaboNew01
            // 
            dbcCodeCollaboNew01.FormattingEnabled = true;
            dbcCodeCollaboNew01.Location = new System.Drawing.Point(171, 54);
            dbcCodeCollaboNew01.Name = "dbcCodeCollaboNew01";
            dbcCodeCollaboNew01.Size = new System.Drawing.Size(421, 21);
            dbcCodeCollaboNew01.TabIndex = 4;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(16, 30);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(131, 13);
            Label9.TabIndex = 1;
            Label9.Text = "Ancien code collaborateur";
            // 
            // dbcCodeCollaboOld01
            // 
            dbcCodeCollaboOld01.FormattingEnabled = true;
            dbcCodeCollaboOld01.Location = new System.Drawing.Point(171, 27);
            dbcCodeCollaboOld01.Name = "dbcCodeCollaboOld01";
            dbcCodeCollaboOld01.Size = new System.Drawing.Size(421, 21);
            dbcCodeCollaboOld01.TabIndex = 2;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label7.Location = new System.Drawing.Point(16, 9);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(216, 15);
            Label7.TabIndex = 0;
            Label7.Text = "Changement d\'un code collaborateur";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label8.Location = new System.Drawing.Point(22, 12);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(462, 15);
            Label8.TabIndex = 0;
            Label8.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // txtNameFeuilleExcelDossierSuppr01
            // 
            txtNameFeuilleExcelDossierSuppr01.Location = new System.Drawing.Point(207, 43);
            txtNameFeuilleExcelDossierSuppr01.Name = "txtNameFeuilleExcelDossierSuppr01";
            txtNameFeuilleExcelDossierSuppr01.Size = new System.Drawing.Size(133, 20);
            txtNameFeuilleExcelDossierSuppr01.TabIndex = 2;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(19, 76);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(102, 13);
            Label12.TabIndex = 3;
            Label12.Text = "Ancien code produit";
            // 
            // cmdChoixFileExcelDossierSuppr01
            // 
            cmdChoixFileExcelDossierSuppr01.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileExcelDossierSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFileExcelDossierSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileExcelDossierSuppr01.Location = new System.Drawing.Point(600, 12);
            cmdChoixFileExcelDossierSuppr01.Name = "cmdChoixFileExcelDossierSuppr01";
            cmdChoixFileExcelDossierSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFileExcelDossierSuppr01.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileExcelDossierSuppr01.TabIndex = 72;
            cmdChoixFileExcelDossierSuppr01.Text = "...";
            cmdChoixFileExcelDossierSuppr01.UseVisualStyleBackColor = false;
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(tabPageDossiers1);
            TabControl1.Controls.Add(tabPageDossiers2);
            TabControl1.Controls.Add(tabPageCollaborateurs1);
            TabControl1.Controls.Add(tabPageCollaborateurs2);
            TabControl1.Controls.Add(tabPageCollaborateurs3);
            TabControl1.Controls.Add(tabPageProduitsI);
            TabControl1.Controls.Add(tabPageProduitsII);
            TabControl1.Controls.Add(tabPageProduitsIII);
            TabControl1.Controls.Add(tabPageRechercher);
            TabControl1.Controls.Add(tabPageCorriger);
            TabControl1.Controls.Add(tabPageDossiersExtraits);
            TabControl1.Controls.Add(tabPageLibComm1);
            TabControl1.Controls.Add(tabPageLibComm2);
            TabControl1.Controls.Add(tabPageCalendriers);
            TabControl1.Controls.Add(tabPageSemaineType);
            TabControl1.Location = new System.Drawing.Point(12, 9);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new System.Drawing.Size(930, 440);
            TabControl1.TabIndex = 7;
            // 
            // tabPageDossiers1
            // 
            tabPageDossiers1.Controls.Add(Label55);
            tabPageDossiers1.Controls.Add(Panel10);
            tabPageDossiers1.Controls.Add(Panel9);
            tabPageDossiers1.Controls.Add(Panel1);
            tabPageDossiers1.Location = new System.Drawing.Point(4, 22);
            tabPageDossiers1.Name = "tabPageDossiers1";
            tabPageDossiers1.Padding = new System.Windows.Forms.Padding(3);
            tabPageDossiers1.Size = new System.Drawing.Size(922, 414);
            tabPageDossiers1.TabIndex = 0;
            tabPageDossiers1.Text = "Dossiers (1)";
            tabPageDossiers1.UseVisualStyleBackColor = true;
            // 
            // Label55
            // 
            Label55.AutoSize = true;
            Label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label55.Location = new System.Drawing.Point(15, 10);
            Label55.Name = "Label55";
            Label55.Size = new System.Drawing.Size(462, 15);
            Label55.TabIndex = 0;
            Label55.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // Panel10
            // 
            Panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel10.Controls.Add(lblAideOnChgtCodesDossierWithFileTxt);
            Panel10.Controls.Add(cmdChangerCodesDossierWithFile);
            Panel10.Controls.Add(cmdChoixFichierChgtCodeDossier);
            Panel10.Controls.Add(txtPathFileNameChgtCodeDossierWithFile);
            Panel10.Controls.Add(Label30);
            Panel10.Controls.Add(Label29);
            Panel10.Location = new System.Drawing.Point(15, 174);
            Panel10.Name = "Panel10";
            Panel10.Size = new System.Drawing.Size(856, 129);
            Panel10.TabIndex = 2;
            // 
            // lblAideOnChgtCodesDossierWithFileTxt
            // 
            lblAideOnChgtCodesDossierWithFileTxt.BackColor = System.Drawing.SystemColors.Control;
            lblAideOnChgtCodesDossierWithFileTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblAideOnChgtCodesDossierWithFileTxt.Cursor = System.Windows.Forms.Cursors.Default;
            lblAideOnChgtCodesDossierWithFileTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAideOnChgtCodesDossierWithFileTxt.Location = new System.Drawing.Point(18, 69);
            lblAideOnChgtCodesDossierWithFileTxt.Name = "lblAideOnChgtCodesDossierWithFileTxt";
            lblAideOnChgtCodesDossierWithFileTxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAideOnChgtCodesDossierWithFileTxt.Size = new System.Drawing.Size(795, 47);
            lblAideOnChgtCodesDossierWithFileTxt.TabIndex = 5;
            lblAideOnChgtCodesDossierWithFileTxt.Text = resources.GetString("lblAideOnChgtCodesDossierWithFileTxt.Text");
            // 
            // cmdChangerCodesDossierWithFile
            // 
            cmdChangerCodesDossierWithFile.Location = new System.Drawing.Point(715, 37);
            cmdChangerCodesDossierWithFile.Name = "cmdChangerCodesDossierWithFile";
            cmdChangerCodesDossierWithFile.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodesDossierWithFile.TabIndex = 4;
            cmdChangerCodesDossierWithFile.Text = "Changer";
            cmdChangerCodesDossierWithFile.UseVisualStyleBackColor = true;
            // 
            // cmdChoixFichierChgtCodeDossier
            // 
            cmdChoixFichierChgtCodeDossier.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFichierChgtCodeDossier.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFichierChgtCodeDossier.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFichierChgtCodeDossier.Location = new System.Drawing.Point(441, 47);
            cmdChoixFichierChgtCodeDossier.Name = "cmdChoixFichierChgtCodeDossier";
            cmdChoixFichierChgtCodeDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFichierChgtCodeDossier.Size = new System.Drawing.Size(24, 19);
            cmdChoixFichierChgtCodeDossier.TabIndex = 3;
            cmdChoixFichierChgtCodeDossier.Text = "...";
            cmdChoixFichierChgtCodeDossier.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameChgtCodeDossierWithFile
            // 
            txtPathFileNameChgtCodeDossierWithFile.Location = new System.Drawing.Point(48, 46);
            txtPathFileNameChgtCodeDossierWithFile.Name = "txtPathFileNameChgtCodeDossierWithFile";
            txtPathFileNameChgtCodeDossierWithFile.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameChgtCodeDossierWithFile.TabIndex = 2;
            // 
            // Label30
            // 
            Label30.AutoSize = true;
            Label30.Location = new System.Drawing.Point(27, 30);
            Label30.Name = "Label30";
            Label30.Size = new System.Drawing.Size(343, 13);
            Label30.TabIndex = 1;
            Label30.Text = "Chemin+nom du fichier contenant la liste des codes dossier à renommer";
            // 
            // Label29
            // 
            Label29.AutoSize = true;
            Label29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label29.Location = new System.Drawing.Point(12, 11);
            Label29.Name = "Label29";
            Label29.Size = new System.Drawing.Size(180, 15);
            Label29.TabIndex = 0;
            Label29.Text = "Changement de codes dossier";
            // 
            // Panel9
            // 
            Panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel9.Controls.Add(Label28);
            Panel9.Controls.Add(txtNouveauCodeDossier);
            Panel9.Controls.Add(Label27);
            Panel9.Controls.Add(dbcDossierClientChangerOld);
            Panel9.Controls.Add(cmdChangerCodeDossier);
            Panel9.Controls.Add(Label1);
            Panel9.Controls.Add(Label26);
            Panel9.Location = new System.Drawing.Point(15, 34);
            Panel9.Name = "Panel9";
            Panel9.Size = new System.Drawing.Size(856, 134);
            Panel9.TabIndex = 1;
            // 
            // Label28
            // 
            Label28.AutoSize = true;
            Label28.Location = new System.Drawing.Point(26, 69);
            Label28.Name = "Label28";
            Label28.Size = new System.Drawing.Size(78, 13);
            Label28.TabIndex = 3;
            Label28.Text = "Nouveau code";
            // 
            // txtNouveauCodeDossier
            // 
            txtNouveauCodeDossier.Location = new System.Drawing.Point(116, 66);
            txtNouveauCodeDossier.Name = "txtNouveauCodeDossier";
            txtNouveauCodeDossier.Size = new System.Drawing.Size(140, 20);
            txtNouveauCodeDossier.TabIndex = 4;
            // 
            // Label27
            // 
            Label27.AutoSize = true;
            Label27.Location = new System.Drawing.Point(26, 42);
            Label27.Name = "Label27";
            Label27.Size = new System.Drawing.Size(42, 13);
            Label27.TabIndex = 1;
            Label27.Text = "Dossier";
            // 
            // dbcDossierClientChangerOld
            // 
            dbcDossierClientChangerOld.FormattingEnabled = true;
            dbcDossierClientChangerOld.Location = new System.Drawing.Point(116, 39);
            dbcDossierClientChangerOld.Name = "dbcDossierClientChangerOld";
            dbcDossierClientChangerOld.Size = new System.Drawing.Size(421, 21);
            dbcDossierClientChangerOld.TabIndex = 2;
            // 
            // cmdChangerCodeDossier
            // 
            cmdChangerCodeDossier.Location = new System.Drawing.Point(715, 42);
            cmdChangerCodeDossier.Name = "cmdChangerCodeDossier";
            cmdChangerCodeDossier.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodeDossier.TabIndex = 5;
            cmdChangerCodeDossier.Text = "Changer";
            cmdChangerCodeDossier.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label1.Location = new System.Drawing.Point(17, 95);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(593, 28);
            Label1.TabIndex = 6;
            Label1.Text = resources.GetString("Label1.Text");
            // 
            // Label26
            // 
            Label26.AutoSize = true;
            Label26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label26.Location = new System.Drawing.Point(14, 10);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(183, 15);
            Label26.TabIndex = 0;
            Label26.Text = "Changement d\'un code dossier";
            // 
            // Panel1
            // 
            Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel1.Controls.Add(cmdSupprimerDossier);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(Label13);
            Panel1.Controls.Add(dbcDossierClientSuppr);
            Panel1.Controls.Add(Label2);
            Panel1.Location = new System.Drawing.Point(15, 309);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(856, 90);
            Panel1.TabIndex = 3;
            // 
            // cmdSupprimerDossier
            // 
            cmdSupprimerDossier.Location = new System.Drawing.Point(715, 31);
            cmdSupprimerDossier.Name = "cmdSupprimerDossier";
            cmdSupprimerDossier.Size = new System.Drawing.Size(115, 29);
            cmdSupprimerDossier.TabIndex = 3;
            cmdSupprimerDossier.Text = "Supprimer";
            cmdSupprimerDossier.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label3.Location = new System.Drawing.Point(17, 52);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(478, 28);
            Label3.TabIndex = 4;
            Label3.Text = "Cette procédure supprime le code dossier présent dans la table Dossiers. \r\nSi certaines données sont affectées au dossier sélectionné, la suppression du code sera impossible.";
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(27, 31);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(68, 13);
            Label13.TabIndex = 1;
            Label13.Text = "Code dossier";
            // 
            // dbcDossierClientSuppr
            // 
            dbcDossierClientSuppr.FormattingEnabled = true;
            dbcDossierClientSuppr.Location = new System.Drawing.Point(117, 28);
            dbcDossierClientSuppr.Name = "dbcDossierClientSuppr";
            dbcDossierClientSuppr.Size = new System.Drawing.Size(421, 21);
            dbcDossierClientSuppr.TabIndex = 2;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label2.Location = new System.Drawing.Point(15, 10);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(183, 15);
            Label2.TabIndex = 0;
            Label2.Text = "Suppression d\'un code dossier";
            // 
            // tabPageDossiers2
            // 
            tabPageDossiers2.Controls.Add(panelChoixExcel);
            tabPageDossiers2.Controls.Add(cmdAideLancerSupprDossier01);
            tabPageDossiers2.Controls.Add(GroupBox2);
            tabPageDossiers2.Controls.Add(cmdLancerSupprDossier01);
            tabPageDossiers2.Controls.Add(Label33);
            tabPageDossiers2.Controls.Add(GroupBox1);
            tabPageDossiers2.Location = new System.Drawing.Point(4, 22);
            tabPageDossiers2.Name = "tabPageDossiers2";
            tabPageDossiers2.Padding = new System.Windows.Forms.Padding(3);
            tabPageDossiers2.Size = new System.Drawing.Size(922, 414);
            tabPageDossiers2.TabIndex = 8;
            tabPageDossiers2.Text = "Dossiers (2)";
            tabPageDossiers2.UseVisualStyleBackColor = true;
            // 
            // panelChoixExcel
            // 
            panelChoixExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelChoixExcel.Controls.Add(txtNameFeuilleExcelDossierSuppr01);
            panelChoixExcel.Controls.Add(Label36);
            panelChoixExcel.Controls.Add(cmdChoixFileExcelDossierSuppr01);
            panelChoixExcel.Controls.Add(txtPathFileNameExcelDossierSuppr01);
            panelChoixExcel.Controls.Add(lblPathFileNameExcel);
            panelChoixExcel.Location = new System.Drawing.Point(38, 49);
            panelChoixExcel.Name = "panelChoixExcel";
            panelChoixExcel.Size = new System.Drawing.Size(689, 74);
            panelChoixExcel.TabIndex = 82;
            // 
            // txtPathFileNameExcelDossierSuppr01
            // 
            txtPathFileNameExcelDossierSuppr01.Location = new System.Drawing.Point(207, 12);
            txtPathFileNameExcelDossierSuppr01.Name = "txtPathFileNameExcelDossierSuppr01";
            txtPathFileNameExcelDossierSuppr01.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameExcelDossierSuppr01.TabIndex = 1;
            // 
            // lblPathFileNameExcel
            // 
            lblPathFileNameExcel.AutoSize = true;
            lblPathFileNameExcel.Location = new System.Drawing.Point(35, 15);
            lblPathFileNameExcel.Name = "lblPathFileNameExcel";
            lblPathFileNameExcel.Size = new System.Drawing.Size(143, 13);
            lblPathFileNameExcel.TabIndex = 70;
            lblPathFileNameExcel.Text = "Chemin+nom du fichier Excel";
            // 
            // tabPageCollaborateurs2
            // 
            tabPageCollaborateurs2.Controls.Add(Panel2);
            tabPageCollaborateurs2.Location = new System.Drawing.Point(4, 22);
            tabPageCollaborateurs2.Name = "tabPageCollaborateurs2";
            tabPageCollaborateurs2.Padding = new System.Windows.Forms.Padding(3);
            tabPageCollaborateurs2.Size = new System.Drawing.Size(922, 414);
            tabPageCollaborateurs2.TabIndex = 2;
            tabPageCollaborateurs2.Text = "Collaborateurs (2)";
            tabPageCollaborateurs2.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel2.Controls.Add(cmdSupprimerOneCollabo);
            Panel2.Controls.Add(Label4);
            Panel2.Controls.Add(Label5);
            Panel2.Controls.Add(dbcCodeCollaboSuppr);
            Panel2.Controls.Add(Label6);
            Panel2.Location = new System.Drawing.Point(21, 15);
            Panel2.Name = "Panel2";
            Panel2.Size = new System.Drawing.Size(835, 233);
            Panel2.TabIndex = 3;
            // 
            // cmdSupprimerOneCollabo
            // 
            cmdSupprimerOneCollabo.Location = new System.Drawing.Point(588, 184);
            cmdSupprimerOneCollabo.Name = "cmdSupprimerOneCollabo";
            cmdSupprimerOneCollabo.Size = new System.Drawing.Size(115, 29);
            cmdSupprimerOneCollabo.TabIndex = 13;
            cmdSupprimerOneCollabo.Text = "Supprimer";
            cmdSupprimerOneCollabo.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(16, 71);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(630, 78);
            Label4.TabIndex = 12;
            Label4.Text = resources.GetString("Label4.Text");
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(16, 41);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(96, 13);
            Label5.TabIndex = 11;
            Label5.Text = "Code collaborateur";
            // 
            // dbcCodeCollaboSuppr
            // 
            dbcCodeCollaboSuppr.FormattingEnabled = true;
            dbcCodeCollaboSuppr.Location = new System.Drawing.Point(137, 38);
            dbcCodeCollaboSuppr.Name = "dbcCodeCollaboSuppr";
            dbcCodeCollaboSuppr.Size = new System.Drawing.Size(421, 21);
            dbcCodeCollaboSuppr.TabIndex = 10;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label6.Location = new System.Drawing.Point(15, 10);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(216, 15);
            Label6.TabIndex = 0;
            Label6.Text = "Suppression d\'un code collaborateur";
            // 
            // tabPageCollaborateurs3
            // 
            tabPageCollaborateurs3.Controls.Add(Panel11);
            tabPageCollaborateurs3.Controls.Add(cmdAideLancerSupprCollabo01);
            tabPageCollaborateurs3.Controls.Add(GroupBox3);
            tabPageCollaborateurs3.Controls.Add(cmdLancerSupprCollabo01);
            tabPageCollaborateurs3.Controls.Add(Label35);
            tabPageCollaborateurs3.Controls.Add(GroupBox4);
            tabPageCollaborateurs3.Location = new System.Drawing.Point(4, 22);
            tabPageCollaborateurs3.Name = "tabPageCollaborateurs3";
            tabPageCollaborateurs3.Padding = new System.Windows.Forms.Padding(3);
            tabPageCollaborateurs3.Size = new System.Drawing.Size(922, 414);
            tabPageCollaborateurs3.TabIndex = 9;
            tabPageCollaborateurs3.Text = "Collaborateurs (3)";
            tabPageCollaborateurs3.UseVisualStyleBackColor = true;
            // 
            // Panel11
            // 
            Panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel11.Controls.Add(txtNameFeuilleExcelCollaboSuppr01);
            Panel11.Controls.Add(Label34);
            Panel11.Controls.Add(cmdChoixFileExcelCollaboSuppr01);
            Panel11.Controls.Add(txtPathFileNameExcelCollaboSuppr01);
            Panel11.Controls.Add(Label37);
            Panel11.Location = new System.Drawing.Point(32, 45);
            Panel11.Name = "Panel11";
            Panel11.Size = new System.Drawing.Size(679, 68);
            Panel11.TabIndex = 87;
            // 
            // txtNameFeuilleExcelCollaboSuppr01
            // 
            txtNameFeuilleExcelCollaboSuppr01.Location = new System.Drawing.Point(207, 37);
            txtNameFeuilleExcelCollaboSuppr01.Name = "txtNameFeuilleExcelCollaboSuppr01";
            txtNameFeuilleExcelCollaboSuppr01.Size = new System.Drawing.Size(133, 20);
            txtNameFeuilleExcelCollaboSuppr01.TabIndex = 2;
            // 
            // Label34
            // 
            Label34.AutoSize = true;
            Label34.Location = new System.Drawing.Point(35, 40);
            Label34.Name = "Label34";
            Label34.Size = new System.Drawing.Size(114, 13);
            Label34.TabIndex = 73;
            Label34.Text = "Nom de la feuille Excel";
            // 
            // cmdChoixFileExcelCollaboSuppr01
            // 
            cmdChoixFileExcelCollaboSuppr01.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileExcelCollaboSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFileExcelCollaboSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileExcelCollaboSuppr01.Location = new System.Drawing.Point(600, 9);
            cmdChoixFileExcelCollaboSuppr01.Name = "cmdChoixFileExcelCollaboSuppr01";
            cmdChoixFileExcelCollaboSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFileExcelCollaboSuppr01.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileExcelCollaboSuppr01.TabIndex = 72;
            cmdChoixFileExcelCollaboSuppr01.Text = "...";
            cmdChoixFileExcelCollaboSuppr01.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameExcelCollaboSuppr01
            // 
            txtPathFileNameExcelCollaboSuppr01.Location = new System.Drawing.Point(207, 9);
            txtPathFileNameExcelCollaboSuppr01.Name = "txtPathFileNameExcelCollaboSuppr01";
            txtPathFileNameExcelCollaboSuppr01.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameExcelCollaboSuppr01.TabIndex = 1;
            // 
            // Label37
            // 
            Label37.AutoSize = true;
            Label37.Location = new System.Drawing.Point(35, 12);
            Label37.Name = "Label37";
            Label37.Size = new System.Drawing.Size(143, 13);
            Label37.TabIndex = 70;
            Label37.Text = "Chemin+nom du fichier Excel";
            // 
            // cmdAideLancerSupprCollabo01
            // 
            cmdAideLancerSupprCollabo01.Location = new System.Drawing.Point(743, 249);
            cmdAideLancerSupprCollabo01.Name = "cmdAideLancerSupprCollabo01";
            cmdAideLancerSupprCollabo01.Size = new System.Drawing.Size(24, 19);
            cmdAideLancerSupprCollabo01.TabIndex = 86;
            cmdAideLancerSupprCollabo01.Text = "?";
            cmdAideLancerSupprCollabo01.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(cmdSelectCollaboSuppr01);
            GroupBox3.Controls.Add(txtNomCollaboSelSuppr01);
            GroupBox3.Controls.Add(txtCodeCollaboSelSuppr01);
            GroupBox3.Location = new System.Drawing.Point(32, 119);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(405, 52);
            GroupBox3.TabIndex = 84;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Collaborateur sélectionné";
            // 
            // cmdSelectCollaboSuppr01
            // 
            cmdSelectCollaboSuppr01.BackColor = System.Drawing.SystemColors.Control;
            cmdSelectCollaboSuppr01.Cursor = System.Windows.Forms.Cursors.Default;
            cmdSelectCollaboSuppr01.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdSelectCollaboSuppr01.Location = new System.Drawing.Point(369, 19);
            cmdSelectCollaboSuppr01.Name = "cmdSelectCollaboSuppr01";
            cmdSelectCollaboSuppr01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdSelectCollaboSuppr01.Size = new System.Drawing.Size(24, 19);
            cmdSelectCollaboSuppr01.TabIndex = 80;
            cmdSelectCollaboSuppr01.Text = "...";
            cmdSelectCollaboSuppr01.UseVisualStyleBackColor = false;
            // 
            // txtNomCollaboSelSuppr01
            // 
            txtNomCollaboSelSuppr01.Location = new System.Drawing.Point(11, 19);
            txtNomCollaboSelSuppr01.Name = "txtNomCollaboSelSuppr01";
            txtNomCollaboSelSuppr01.ReadOnly = true;
            txtNomCollaboSelSuppr01.Size = new System.Drawing.Size(269, 20);
            txtNomCollaboSelSuppr01.TabIndex = 79;
            // 
            // txtCodeCollaboSelSuppr01
            // 
            txtCodeCollaboSelSuppr01.Location = new System.Drawing.Point(286, 19);
            txtCodeCollaboSelSuppr01.Name = "txtCodeCollaboSelSuppr01";
            txtCodeCollaboSelSuppr01.ReadOnly = true;
            txtCodeCollaboSelSuppr01.Size = new System.Drawing.Size(77, 20);
            txtCodeCollaboSelSuppr01.TabIndex = 78;
            // 
            // cmdLancerSupprCollabo01
            // 
            cmdLancerSupprCollabo01.Location = new System.Drawing.Point(632, 244);
            cmdLancerSupprCollabo01.Name = "cmdLancerSupprCollabo01";
            cmdLancerSupprCollabo01.Size = new System.Drawing.Size(105, 29);
            cmdLancerSupprCollabo01.TabIndex = 83;
            cmdLancerSupprCollabo01.Text = "Lancer";
            cmdLancerSupprCollabo01.UseVisualStyleBackColor = true;
            // 
            // Label35
            // 
            Label35.AutoSize = true;
            Label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label35.Location = new System.Drawing.Point(32, 19);
            Label35.Name = "Label35";
            Label35.Size = new System.Drawing.Size(462, 15);
            Label35.TabIndex = 82;
            Label35.Text = "Cette procédure doit être utilisée avec l\'assistance d\'un technicien de Sage Experts-Comptables.";
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(cmdAideOpt02SupprCollaboWithoutDataFileExcel);
            GroupBox4.Controls.Add(opt02SupprCollaboWithDatasFileExcel);
            GroupBox4.Controls.Add(cmdAideOpt02SupprCollaboWithDatasFileExcel);
            GroupBox4.Controls.Add(opt02SupprCollaboWithoutDataFileExcel);
            GroupBox4.Controls.Add(opt02SupprCollaboJournalTraitement);
            GroupBox4.Controls.Add(opt02SupprimerOneColl);
            GroupBox4.Controls.Add(opt02SupprimerCollInexistInCoala);
            GroupBox4.Controls.Add(opt02EditerCollInexistInCoala);
            GroupBox4.Controls.Add(opt02SupprimerCollSansLigneTPInexistInCoala);
            GroupBox4.Controls.Add(opt02EditerCollSansLigneTPInexistInCoala);
            GroupBox4.Location = new System.Drawing.Point(32, 179);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(581, 212);
            GroupBox4.TabIndex = 81;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "Lancer ...";
            // 
            // cmdAideOpt02SupprCollaboWithoutDataFileExcel
            // 
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.Location = new System.Drawing.Point(451, 159);
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.Name = "cmdAideOpt02SupprCollaboWithoutDataFileExcel";
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.Size = new System.Drawing.Size(24, 19);
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.TabIndex = 133;
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.Text = "?";
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt02SupprCollaboWithDatasFileExcel
            // 
            opt02SupprCollaboWithDatasFileExcel.AutoSize = true;
            opt02SupprCollaboWithDatasFileExcel.Location = new System.Drawing.Point(11, 135);
            opt02SupprCollaboWithDatasFileExcel.Name = "opt02SupprCollaboWithDatasFileExcel";
            opt02SupprCollaboWithDatasFileExcel.Size = new System.Drawing.Size(372, 17);
            opt02SupprCollaboWithDatasFileExcel.TabIndex = 132;
            opt02SupprCollaboWithDatasFileExcel.TabStop = true;
            opt02SupprCollaboWithDatasFileExcel.Text = "Supprimer des collaborateurs ayant des données à partir d\'un fichier Excel";
            opt02SupprCollaboWithDatasFileExcel.UseVisualStyleBackColor = true;
            // 
            // cmdAideOpt02SupprCollaboWithDatasFileExcel
            // 
            cmdAideOpt02SupprCollaboWithDatasFileExcel.Location = new System.Drawing.Point(451, 134);
            cmdAideOpt02SupprCollaboWithDatasFileExcel.Name = "cmdAideOpt02SupprCollaboWithDatasFileExcel";
            cmdAideOpt02SupprCollaboWithDatasFileExcel.Size = new System.Drawing.Size(24, 19);
            cmdAideOpt02SupprCollaboWithDatasFileExcel.TabIndex = 131;
            cmdAideOpt02SupprCollaboWithDatasFileExcel.Text = "?";
            cmdAideOpt02SupprCollaboWithDatasFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt02SupprCollaboWithoutDataFileExcel
            // 
            opt02SupprCollaboWithoutDataFileExcel.AutoSize = true;
            opt02SupprCollaboWithoutDataFileExcel.Location = new System.Drawing.Point(11, 158);
            opt02SupprCollaboWithoutDataFileExcel.Name = "opt02SupprCollaboWithoutDataFileExcel";
            opt02SupprCollaboWithoutDataFileExcel.Size = new System.Drawing.Size(395, 17);
            opt02SupprCollaboWithoutDataFileExcel.TabIndex = 7;
            opt02SupprCollaboWithoutDataFileExcel.TabStop = true;
            opt02SupprCollaboWithoutDataFileExcel.Text = "Supprimer des collaborateurs n\'ayant pas de données à partir d\'un fichier Excel";
            opt02SupprCollaboWithoutDataFileExcel.UseVisualStyleBackColor = true;
            // 
            // opt02SupprCollaboJournalTraitement
            // 
            opt02SupprCollaboJournalTraitement.AutoSize = true;
            opt02SupprCollaboJournalTraitement.Location = new System.Drawing.Point(11, 181);
            opt02SupprCollaboJournalTraitement.Name = "opt02SupprCollaboJournalTraitement";
            opt02SupprCollaboJournalTraitement.Size = new System.Drawing.Size(162, 17);
            opt02SupprCollaboJournalTraitement.TabIndex = 5;
            opt02SupprCollaboJournalTraitement.TabStop = true;
            opt02SupprCollaboJournalTraitement.Text = "Voir le journal des traitements";
            opt02SupprCollaboJournalTraitement.UseVisualStyleBackColor = true;
            // 
            // opt02SupprimerOneColl
            // 
            opt02SupprimerOneColl.AutoSize = true;
            opt02SupprimerOneColl.Location = new System.Drawing.Point(11, 111);
            opt02SupprimerOneColl.Name = "opt02SupprimerOneColl";
            opt02SupprimerOneColl.Size = new System.Drawing.Size(309, 17);
            opt02SupprimerOneColl.TabIndex = 4;
            opt02SupprimerOneColl.TabStop = true;
            opt02SupprimerOneColl.Text = "Supprimer un collaborateur (voir \"Collaborateur sélectionné\")";
            opt02SupprimerOneColl.UseVisualStyleBackColor = true;
            // 
            // opt02SupprimerCollInexistInCoala
            // 
            opt02SupprimerCollInexistInCoala.AutoSize = true;
            opt02SupprimerCollInexistInCoala.Location = new System.Drawing.Point(11, 88);
            opt02SupprimerCollInexistInCoala.Name = "opt02SupprimerCollInexistInCoala";
            opt02SupprimerCollInexistInCoala.Size = new System.Drawing.Size(519, 17);
            opt02SupprimerCollInexistInCoala.TabIndex = 3;
            opt02SupprimerCollInexistInCoala.TabStop = true;
            opt02SupprimerCollInexistInCoala.Text = "Supprimer les collaborateurs n\'existant pas dans Sage Production Experts (avec ou sans lignes de temps)";
            opt02SupprimerCollInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt02EditerCollInexistInCoala
            // 
            opt02EditerCollInexistInCoala.AutoSize = true;
            opt02EditerCollInexistInCoala.Location = new System.Drawing.Point(11, 65);
            opt02EditerCollInexistInCoala.Name = "opt02EditerCollInexistInCoala";
            opt02EditerCollInexistInCoala.Size = new System.Drawing.Size(499, 17);
            opt02EditerCollInexistInCoala.TabIndex = 2;
            opt02EditerCollInexistInCoala.TabStop = true;
            opt02EditerCollInexistInCoala.Text = "Editer les collaborateurs n\'existant pas dans Sage Production Experts (avec ou sans lignes de temps)";
            opt02EditerCollInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt02SupprimerCollSansLigneTPInexistInCoala
            // 
            opt02SupprimerCollSansLigneTPInexistInCoala.AutoSize = true;
            opt02SupprimerCollSansLigneTPInexistInCoala.Location = new System.Drawing.Point(11, 42);
            opt02SupprimerCollSansLigneTPInexistInCoala.Name = "opt02SupprimerCollSansLigneTPInexistInCoala";
            opt02SupprimerCollSansLigneTPInexistInCoala.Size = new System.Drawing.Size(478, 17);
            opt02SupprimerCollSansLigneTPInexistInCoala.TabIndex = 1;
            opt02SupprimerCollSansLigneTPInexistInCoala.TabStop = true;
            opt02SupprimerCollSansLigneTPInexistInCoala.Text = "Supprimer les collaborateurs sans ligne de temps et n\'existant pas dans Sage Production Experts";
            opt02SupprimerCollSansLigneTPInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // opt02EditerCollSansLigneTPInexistInCoala
            // 
            opt02EditerCollSansLigneTPInexistInCoala.AutoSize = true;
            opt02EditerCollSansLigneTPInexistInCoala.Location = new System.Drawing.Point(11, 19);
            opt02EditerCollSansLigneTPInexistInCoala.Name = "opt02EditerCollSansLigneTPInexistInCoala";
            opt02EditerCollSansLigneTPInexistInCoala.Size = new System.Drawing.Size(458, 17);
            opt02EditerCollSansLigneTPInexistInCoala.TabIndex = 0;
            opt02EditerCollSansLigneTPInexistInCoala.TabStop = true;
            opt02EditerCollSansLigneTPInexistInCoala.Text = "Editer les collaborateurs sans ligne de temps et n\'existant pas dans Sage Production Experts";
            opt02EditerCollSansLigneTPInexistInCoala.UseVisualStyleBackColor = true;
            // 
            // tabPageProduitsI
            // 
            tabPageProduitsI.Controls.Add(Panel17);
            tabPageProduitsI.Controls.Add(Panel4);
            tabPageProduitsI.Controls.Add(Label14);
            tabPageProduitsI.Location = new System.Drawing.Point(4, 22);
            tabPageProduitsI.Name = "tabPageProduitsI";
            tabPageProduitsI.Padding = new System.Windows.Forms.Padding(3);
            tabPageProduitsI.Size = new System.Drawing.Size(922, 414);
            tabPageProduitsI.TabIndex = 3;
            tabPageProduitsI.Text = "Produits (1)";
            tabPageProduitsI.UseVisualStyleBackColor = true;
            // 
            // Panel17
            // 
            Panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel17.Controls.Add(Label68);
            Panel17.Controls.Add(cmdChangerCodesProduitWithFile);
            Panel17.Controls.Add(cmdChoixFichierChgtCodeProduit);
            Panel17.Controls.Add(txtPathFileNameChgtCodeProduitWithFile);
            Panel17.Controls.Add(Label69);
            Panel17.Controls.Add(Label70);
            Panel17.Location = new System.Drawing.Point(24, 244);
            Panel17.Name = "Panel17";
            Panel17.Size = new System.Drawing.Size(873, 144);
            Panel17.TabIndex = 2;
            // 
            // Label68
            // 
            Label68.BackColor = System.Drawing.SystemColors.Control;
            Label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label68.Cursor = System.Windows.Forms.Cursors.Default;
            Label68.ForeColor = System.Drawing.SystemColors.ControlText;
            Label68.Location = new System.Drawing.Point(19, 72);
            Label68.Name = "Label68";
            Label68.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label68.Size = new System.Drawing.Size(809, 59);
            Label68.TabIndex = 5;
            Label68.Text = resources.GetString("Label68.Text");
            // 
            // cmdChangerCodesProduitWithFile
            // 
            cmdChangerCodesProduitWithFile.Location = new System.Drawing.Point(641, 37);
            cmdChangerCodesProduitWithFile.Name = "cmdChangerCodesProduitWithFile";
            cmdChangerCodesProduitWithFile.Size = new System.Drawing.Size(115, 29);
            cmdChangerCodesProduitWithFile.TabIndex = 4;
            cmdChangerCodesProduitWithFile.Text = "Changer";
            cmdChangerCodesProduitWithFile.UseVisualStyleBackColor = true;
            // 
            // cmdChoixFichierChgtCodeProduit
            // 
            cmdChoixFichierChgtCodeProduit.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFichierChgtCodeProduit.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFichierChgtCodeProduit.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFichierChgtCodeProduit.Location = new System.Drawing.Point(441, 47);
            cmdChoixFichierChgtCodeProduit.Name = "cmdChoixFichierChgtCodeProduit";
            cmdChoixFichierChgtCodeProduit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFichierChgtCodeProduit.Size = new System.Drawing.Size(24, 19);
            cmdChoixFichierChgtCodeProduit.TabIndex = 3;
            cmdChoixFichierChgtCodeProduit.Text = "...";
            cmdChoixFichierChgtCodeProduit.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameChgtCodeProduitWithFile
            // 
            txtPathFileNameChgtCodeProduitWithFile.Location = new System.Drawing.Point(48, 46);
            txtPathFileNameChgtCodeProduitWithFile.Name = "txtPathFileNameChgtCodeProduitWithFile";
            txtPathFileNameChgtCodeProduitWithFile.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameChgtCodeProduitWithFile.TabIndex = 2;
            // 
            // Label69
            // 
            Label69.AutoSize = true;
            Label69.Location = new System.Drawing.Point(27, 30);
            Label69.Name = "Label69";
            Label69.Size = new System.Drawing.Size(342, 13);
            Label69.TabIndex = 1;
            Label69.Text = "Chemin+nom du fichier contenant la liste des codes produit à renommer";
            // 
            // Label70
            // 
            Label70.AutoSize = true;
            Label70.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label70.Location = new System.Drawing.Point(12, 11);
            Label70.Name = "Label70";
            Label70.Size = new System.Drawing.Size(177, 15);
            Label70.TabIndex = 0;
            Label70.Text = "Changement de codes produit";
            // 
            // Panel4
            // 
            Panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel4.Controls.Add(Label16);
            Panel4.Controls.Add(dbcCategorieChgtProd);
            Panel4.Controls.Add(cmdChangerCodeProduit);
            Panel4.Controls.Add(Label11);
            Panel4.Controls.Add(dbcCodeProduitNew);
            Panel4.Controls.Add(Label12);
            Panel4.Controls.Add(dbcCodeProduitOld);
            Panel4.Controls.Add(Label15);
            Panel4.Location = new System.Drawing.Point(24, 95);
            Panel4.Name = "Panel4";
            Panel4.Size = new System.Drawing.Size(873, 132);
            Panel4.TabIndex = 1;
            // 
            // dbcCodeProduitOld
            // 
            dbcCodeProduitOld.FormattingEnabled = true;
            dbcCodeProduitOld.Location = new System.Drawing.Point(174, 73);
            dbcCodeProduitOld.Name = "dbcCodeProduitOld";
            dbcCodeProduitOld.Size = new System.Drawing.Size(421, 21);
            dbcCodeProduitOld.TabIndex = 4;
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label15.Location = new System.Drawing.Point(16, 9);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(180, 15);
            Label15.TabIndex = 0;
            Label15.Text = "Changement d\'un code produit";
            // 
            // FrmMaintenanceSQL01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 493);
            this.Controls.Add(cmdQuitter);
            this.Controls.Add(TabControl1);
            this.Name = "FrmMaintenanceSQL01";
            this.Text = "Maintenance Base SQL : gestion des codes, rechercher, corriger";
            tabPageRechercher.ResumeLayout(false);
            grpRechercher.ResumeLayout(false);
            grpRechercher.PerformLayout();
            tabPageCorriger.ResumeLayout(false);
            grpCorriger.ResumeLayout(false);
            grpCorriger.PerformLayout();
            tabPageProduitsII.ResumeLayout(false);
            Panel5.ResumeLayout(false);
            Panel5.PerformLayout();
            Panel13.ResumeLayout(false);
            Panel13.PerformLayout();
            grpProduitSelectForSuppr.ResumeLayout(false);
            grpProduitSelectForSuppr.PerformLayout();
            GroupBox6.ResumeLayout(false);
            GroupBox6.PerformLayout();
            tabPageProduitsIII.ResumeLayout(false);
            tabPageProduitsIII.PerformLayout();
            tabPageDossiersExtraits.ResumeLayout(false);
            tabPageDossiersExtraits.PerformLayout();
            Panel8.ResumeLayout(false);
            Panel8.PerformLayout();
            Panel7.ResumeLayout(false);
            Panel7.PerformLayout();
            Panel6.ResumeLayout(false);
            Panel6.PerformLayout();
            tabPageCalendriers.ResumeLayout(false);
            tabPageCalendriers.PerformLayout();
            Panel15.ResumeLayout(false);
            Panel15.PerformLayout();
            tabPageSemaineType.ResumeLayout(false);
            tabPageSemaineType.PerformLayout();
            Panel16.ResumeLayout(false);
            Panel16.PerformLayout();
            tabPageLibComm1.ResumeLayout(false);
            tabPageLibComm1.PerformLayout();
            GroupBox5.ResumeLayout(false);
            GroupBox5.PerformLayout();
            tabPageLibComm2.ResumeLayout(false);
            tabPageLibComm2.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            tabPageCollaborateurs1.ResumeLayout(false);
            tabPageCollaborateurs1.PerformLayout();
            Panel14.ResumeLayout(false);
            Panel14.PerformLayout();
            Panel12.ResumeLayout(false);
            Panel12.PerformLayout();
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            TabControl1.ResumeLayout(false);
            tabPageDossiers1.ResumeLayout(false);
            tabPageDossiers1.PerformLayout();
            Panel10.ResumeLayout(false);
            Panel10.PerformLayout();
            Panel9.ResumeLayout(false);
            Panel9.PerformLayout();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            tabPageDossiers2.ResumeLayout(false);
            tabPageDossiers2.PerformLayout();
            panelChoixExcel.ResumeLayout(false);
            panelChoixExcel.PerformLayout();
            tabPageCollaborateurs2.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            tabPageCollaborateurs3.ResumeLayout(false);
            tabPageCollaborateurs3.PerformLayout();
            Panel11.ResumeLayout(false);
            Panel11.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            tabPageProduitsI.ResumeLayout(false);
            tabPageProduitsI.PerformLayout();
            Panel17.ResumeLayout(false);
            Panel17.PerformLayout();
            Panel4.ResumeLayout(false);
            Panel4.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
