using VBStrings = Microsoft.VisualBasic.Strings;

namespace BillingDAO.Forms
{
    public class FrmRecupTempsExcel01 : System.Windows.Forms.Form
    {

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TextBox txtLibelleActiviteDefaut;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtLibelleLigneTempsDefaut;
        internal System.Windows.Forms.Label lblLibelleLigneTpsDefaut;
        internal System.Windows.Forms.TextBox txtCodeActiviteDefaut;
        internal System.Windows.Forms.Label lblCodeActiviteDefaut;
        internal System.Windows.Forms.TextBox txtCodeGroupeFacturationDefaut;
        internal System.Windows.Forms.Label lblCodeGrpDefaut;
        internal System.Windows.Forms.TextBox txtLibelleMissionDefaut;
        internal System.Windows.Forms.Button cmdAideFormat7;
        internal System.Windows.Forms.Button cmdAide;
        internal System.Windows.Forms.TextBox txtDescriptifFileExcel;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.CheckBox chkAddLettreAOnMisWithParenthese;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.MaskedTextBox txtMillesimeSupOuEgal;
        internal System.Windows.Forms.Panel panelValeursDefaut;
        internal System.Windows.Forms.Label lblLibelleMissionDefaut;
        internal System.Windows.Forms.TextBox txtCodeEntiteDefaut;
        internal System.Windows.Forms.Label lblCodeEntiteDefaut;
        internal System.Windows.Forms.TextBox txtCodeMillesimeDefaut;
        internal System.Windows.Forms.Label lblCodeMillesimeDefaut;
        internal System.Windows.Forms.TextBox txtCodeMissionDefaut;
        internal System.Windows.Forms.Label lblCodeMissionDefaut;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.RadioButton optFormatExcel07;
        internal System.Windows.Forms.Button cmdAideFormat6;
        internal System.Windows.Forms.Button cmdAideFormat5;
        internal System.Windows.Forms.Button cmdAideFormat4;
        internal System.Windows.Forms.Button cmdAideFormat3;
        internal System.Windows.Forms.Button cmdAideFormat2;
        internal System.Windows.Forms.Button cmdAideFormat1;
        internal System.Windows.Forms.RadioButton optFormatExcel06;
        internal System.Windows.Forms.RadioButton optFormatExcel05;
        internal System.Windows.Forms.RadioButton optFormatExcel04;
        internal System.Windows.Forms.RadioButton optFormatExcel03;
        internal System.Windows.Forms.RadioButton optFormatExcel02;
        internal System.Windows.Forms.RadioButton optFormatExcel01;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutRecupDatas;
        internal System.Windows.Forms.Panel panelChoixExcel;
        internal System.Windows.Forms.TextBox txtNameFeuilleExcel;
        internal System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Button cmdChoixFileExcel;
        internal System.Windows.Forms.TextBox txtPathFileNameExcel;
        internal System.Windows.Forms.Label lblPathFileNameExcel;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Button cmdQuitter;
        internal System.Windows.Forms.Button cmdLancer;


        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Libraries.LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

        public FrmRecupTempsExcel01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.LibEnregCtrlInFrm01 = new BillingDAO.Libraries.LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            this.FormClosed += FrmRecupTempsExcel01_FormClosed;
            this.Load += FrmRecupTempsExcel01_Load;
            this.optFormatExcel01.CheckedChanged += optFormatExcel01_CheckedChanged;
            this.optFormatExcel02.CheckedChanged += optFormatExcel02_CheckedChanged;
            this.optFormatExcel03.CheckedChanged += optFormatExcel03_CheckedChanged;
            this.optFormatExcel04.CheckedChanged += optFormatExcel04_CheckedChanged;
            this.optFormatExcel05.CheckedChanged += optFormatExcel05_CheckedChanged;
            this.optFormatExcel06.CheckedChanged += optFormatExcel06_CheckedChanged;
            this.optFormatExcel07.CheckedChanged += optFormatExcel07_CheckedChanged;
            this.cmdChoixFileExcel.Click += cmdChoixFileExcel_Click;
            this.cmdQuitter.Click += cmdQuitter_Click;
            this.cmdLancer.Click += cmdLancer_Click;
            this.cmdAideFormat1.Click += cmdAideFormat1_Click;
            this.cmdAideFormat2.Click += cmdAideFormat2_Click;
            this.cmdAideFormat3.Click += cmdAideFormat3_Click;
            this.cmdAideFormat4.Click += cmdAideFormat4_Click;
            this.cmdAideFormat5.Click += cmdAideFormat5_Click;
            this.cmdAideFormat6.Click += cmdAideFormat6_Click;
            this.cmdAideFormat7.Click += cmdAideFormat7_Click;
            this.cmdAide.Click += cmdAide_Click;

        }

        private void FrmRecupTempsExcel01_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Enregistrer les champs du formulaire avant de quitter le formulaire
            this.LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(this.ArgumentsDAO.strArg, this.Controls,
                this.Name, string.Empty);
        }

        private void FrmRecupTempsExcel01_Load(object sender, System.EventArgs e)
        {
            this.optFormatExcel01.Checked = true;
            this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel01Frm();
            this.txtNameFeuilleExcel.Text = "Feuil1";
            // Appliquer les valeurs du dictionnaire du formulaire aux contrôles du formulaire
            this.LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(this.ArgumentsDAO.strArg, this, this.Name, string.Empty);
        }

        private string szRenvDescriptifFormatExcel01Frm()
        {
            const string szGENERIQUE = "Colonnes du fichier Excel : code collaborateur, date, code dossier, \r\n" +
                "libellé mission, millésime mission, code activité, \r\n" +
                "libellé ligne de temps, nombre d'heures (décimal)";
            string szRenvDescriptifFormatExcel01FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel01FrmRet;
        }

        private string szRenvDescriptifFormatExcel02Frm()
        {
            const string szGENERIQUE = "Colonnes du fichier Excel : Code collaborateur, date, code dossier, \r\n" +
                "libellé mission, code activité, libellé ligne de temps, \r\n" +
                "nombre d'heures (décimal)";
            string szRenvDescriptifFormatExcel02FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel02FrmRet;
        }

        private string szRenvDescriptifFormatExcel03Frm()
        {
            const string szGENERIQUE = "Colonnes du fichier Excel : Code collaborateur, date, code dossier, \r\n" +
                "nombre d'heures (décimal)";
            string szRenvDescriptifFormatExcel03FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel03FrmRet;
        }

        private string szRenvDescriptifFormatExcel04Frm(bool bVirguleAtTheEndOfStringArg)
        {
            string szGENERIQUE = "Colonnes du fichier Excel : code entité, code groupe facturation, code dossier, \r\n";
            szGENERIQUE += "code mission, libellé mission, millésime, code collaborateur, \r\n";
            szGENERIQUE += "date, code activité, libellé de l'activité, \r\n";
            szGENERIQUE += "libellé de la ligne de temps, nombre d'heures (décimal)";
            if (bVirguleAtTheEndOfStringArg)
            {
                szGENERIQUE += ",";
            }

            szGENERIQUE += "\r\n";
            string szRenvDescriptifFormatExcel04FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel04FrmRet;
        }

        private string szRenvDescriptifFormatExcel05Frm()
        {
            const bool bVIRGULE_AT_THE_END = true;
            string szGENERIQUE = this.szRenvDescriptifFormatExcel04Frm(bVIRGULE_AT_THE_END) +
                "Nombre FOAC, Nombre KM, Lieu KM, Transport FM, Parking/Péages FM, \r\n" +
                "Restaurant FM, Autres FM, Commentaire FM\r\n";
            string szRenvDescriptifFormatExcel05FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel05FrmRet;
        }

        private string szRenvDescriptifFormatExcel06Frm()
        {
            const string szGENERIQUE =
                "Colonnes du fichier Excel : code entité, code groupe facturation, code dossier, \r\n" +
                "code mission, libellé mission, millésime, code collaborateur, \r\n" +
                "date, catégorie de la ligne de production (TP/FM/KM/FD), code produit, \r\n" +
                "libellé du produit, libellé de la ligne de production, \r\n" +
                "nombre (décimal ; heures, KM,...), nombre FOAC, lieu (KM/FM), \r\n" +
                "montant TTC des frais (FM), montant TVA des frais (FM), \r\n" +
                "prix vente (FD), prix revient (FD)\r\n";
            string szRenvDescriptifFormatExcel06FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel06FrmRet;
        }

        private string szRenvDescriptifFormatExcel07Frm(bool bVirguleAtTheEndOfStringArg)
        {
            string szGENERIQUE =
                "Colonnes du fichier Excel : no enregistrement, code entité, code groupe facturation, code dossier, \r\n";
            szGENERIQUE += "code mission, libellé mission, millésime, code collaborateur, \r\n";
            szGENERIQUE += "nom collaborateur, date, type du produit, code produit, libellé du produit, \r\n";
            szGENERIQUE += "code catégorie, libellé de la catégorie, lieu, \r\n";
            szGENERIQUE += "libellé de la ligne de temps, nombre d'heures (décimal), \r\n";
            szGENERIQUE += "prix de revient total, prix de vente total, forfait activité (booléen), \r\n";
            szGENERIQUE += "quantité forfait activité, montant TVA FM, etat en cours, proNoEnregLfa, \r\n";
            szGENERIQUE += "ligne non facturable, ligne facturée, reprise d'à nouveaux, forfait FD, \r\n";
            szGENERIQUE += "non revalorisable, proNoEnregProTP, proGuidRefTP, proGuid, \r\n";
            szGENERIQUE += "proNoEnregCoa, proRefGuidCoa, proCommentaireFacturation, \r\n";
            szGENERIQUE += "proDateFacturationUlterieure, proLigneAFacturerAnp, proJustificatifFM";
            if (bVirguleAtTheEndOfStringArg)
            {
                szGENERIQUE += ",";
            }

            szGENERIQUE += "\r\n";
            string szRenvDescriptifFormatExcel07FrmRet = szGENERIQUE;
            return szRenvDescriptifFormatExcel07FrmRet;
        }

        private void optFormatExcel01_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optFormatExcel01.Checked)
            {
                this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel01Frm();
            }
        }

        private void optFormatExcel02_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optFormatExcel02.Checked)
            {
                this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel02Frm();
            }
        }

        private void optFormatExcel03_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optFormatExcel03.Checked)
            {
                this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel03Frm();
            }
        }

        private void optFormatExcel04_CheckedChanged(object sender, System.EventArgs e)
        {
            const bool bVIRGULE_AT_THE_END_OF_STRING = false;
            if (this.optFormatExcel04.Checked)
            {
                this.txtDescriptifFileExcel.Text =
                    this.szRenvDescriptifFormatExcel04Frm(bVIRGULE_AT_THE_END_OF_STRING);
            }
        }

        private void optFormatExcel05_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optFormatExcel05.Checked)
            {
                this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel05Frm();
            }
        }

        private void optFormatExcel06_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.optFormatExcel06.Checked)
            {
                this.txtDescriptifFileExcel.Text = this.szRenvDescriptifFormatExcel06Frm();
            }
        }

        private void optFormatExcel07_CheckedChanged(object sender, System.EventArgs e)
        {
            const bool bVIRGULE_AT_THE_END_OF_STRING = false;
            if (this.optFormatExcel07.Checked)
            {
                this.txtDescriptifFileExcel.Text =
                    this.szRenvDescriptifFormatExcel07Frm(bVIRGULE_AT_THE_END_OF_STRING);
            }
        }

        private void cmdChoixFileExcel_Click(object sender, System.EventArgs e)
        {
            string szDialogFilterRetenuCSharp;
            string szFileName;
            string szPath;
            string szFilterDefList = @"Xlsx|Xls";
            szFileName = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathFileNameExcel.Text, true);
            if (VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(szFileName)) != 0)
            {
                szPath = this.ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szFileName);
                szFileName = this.ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szFileName);
            }
            else
            {
                szPath = string.Empty;
                szFileName = string.Empty;
            }

            szDialogFilterRetenuCSharp = this.ClassesDAO.Library.szGetCSharpOpenFilename("Ouvrir", szPath,
                szFileName, "Fichier Microsoft Office Excel", szFilterDefList, false);
            if (VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(szDialogFilterRetenuCSharp)) != 0)
            {
                this.txtPathFileNameExcel.Text = szDialogFilterRetenuCSharp;
            }
        }

        private void cmdQuitter_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cmdLancer_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruXmlReadCmi struXmlReadCmiLoc =
                new BillingDAO.ConstantsTypes.StruXmlReadCmi(this.ArgumentsDAO, this.ClassesDAO);
            struXmlReadCmiLoc.Initialize();
            struXmlReadCmiLoc.strArg = this.ArgumentsDAO.strArg;
            struXmlReadCmiLoc.strZentera.szCodeMissionParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeMissionDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szLibelleMissionParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleMissionDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szMillesimeParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeMillesimeDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szCodeEntiteParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeEntiteDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szGroupeFacturationParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeGroupeFacturationDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szCodeActiviteProduitParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCodeActiviteDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szLibelleActiviteProduitParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleActiviteDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.szLibelleLigneTpsParDefautFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleLigneTempsDefaut.Text, true);
            struXmlReadCmiLoc.strZentera.vDateDebutRecupDatasFrm = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateDebutRecupDatas.Text, true));
            struXmlReadCmiLoc.strZentera.vlMillesimeSupOuEgalFrm = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.txtMillesimeSupOuEgal.Text, true);
            struXmlReadCmiLoc.strZentera.szPathFileNameExcelFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathFileNameExcel.Text, true);
            struXmlReadCmiLoc.strZentera.szNameFeuilleExcelFrm = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtNameFeuilleExcel.Text, true);
            struXmlReadCmiLoc.strZentera.bAddLettreAOnMisWithParentheseFrm = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAddLettreAOnMisWithParenthese, false));
            if (optFormatExcel01.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 1;
            }

            if (optFormatExcel02.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 2;
            }

            if (optFormatExcel03.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 3;
            }

            if (optFormatExcel04.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 4;
            }

            if (optFormatExcel05.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 5;
            }

            if (optFormatExcel06.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 6;
            }

            if (optFormatExcel07.Checked)
            {
                struXmlReadCmiLoc.strZentera.iChoixTypeImportExcel = 7;
            }

            if (
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szCodeMissionParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szLibelleMissionParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szCodeEntiteParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szGroupeFacturationParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szCodeActiviteProduitParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szLibelleActiviteProduitParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera
                    .szLibelleLigneTpsParDefautFrm)) == 0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera.szPathFileNameExcelFrm)) ==
                0 ||
                VBStrings.Len(ClassesDAO.CopyLibrary.szNullVide(struXmlReadCmiLoc.strZentera.szNameFeuilleExcelFrm)) == 0)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez remplir les zones obligatoires",
                    "Sage Gestion Cabinet Experts");
                return;
            }

            string szQuestionUser;
            szQuestionUser = @"Confirmez-vous l'import des temps ?";
            if (this.ClassesDAO.Library.bDialogMess(true, szQuestionUser, "Sage Gestion Cabinet Experts",
                BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                this.ClassesDAO.Quadratus02.LancerRecupererDonneesTempsFromFileExcel(ref struXmlReadCmiLoc);
            }
        }

        private string szRenvAideGeneriqueFrm()
        {
            string szGENERIQUE =
                "Si le millésime n'est pas défini dans la feuille Excel, et le millésime par défaut n'est pas renseigné dans le formulaire d'import, alors " +
                "c'est le millésime de l'année de la ligne de temps qui sera pris en compte.\r\n\r\n";
            szGENERIQUE += "Si seul le code ou libelle de la mission est défini dans la feuille Excel, le code et libellé de la mission auront la même valeur.\r\n\r\n";
            szGENERIQUE += "Si seul le code ou libelle de l'activité est défini dans la feuille Excel, le code et libellé de l'activité auront la même valeur.\r\n\r\n";
            szGENERIQUE += "Le code des dossiers de Sage Production Experts" + " " +
                "devra correspondre à ceux définis dans la feuille Excel. Idem pour les codes collaborateurs. " +
                "Sinon, il faudra passer par des utilitaires de renommage de code.\r\n\r\n";
            szGENERIQUE += "Plus les données seront complètes, et moins le travail à réaliser, à l'issue de l'import des temps, sera important (affecter les " +
                "missions au bon groupe de facturation et/ou à la bonne entité, définir les libellés des activités,...)\r\n\r\n";
            szGENERIQUE += "L'import des temps créera les données manquantes dans la base : entité, dossier, " +
                "groupe de facturation, mission, millésime, collaborateur, activité.";
            string szRenvAideGeneriqueFrmRet = szGENERIQUE;
            return szRenvAideGeneriqueFrmRet;
        }

        private void AideRecuperationGeneriqueFrm()
        {
            string szAIDE = "Seules les lignes ayant le code collaborateur, la date, le code dossier et le nombre d'heures renseignées seront prises en compte.\r\n\r\n";
            szAIDE += this.szRenvAideGeneriqueFrm();
            this.ClassesDAO.Library.AppelFenetreAideContextuelle(szAIDE);
        }

        private void cmdAideFormat1_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAideFormat2_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAideFormat3_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAideFormat4_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAideFormat5_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAideFormat6_Click(object sender, System.EventArgs e)
        {
            string szAIDE = "La colonne 'Catégorie de la ligne de production' peut prendre une des valeurs suivantes : TP, FM, KM, FD.\r\n\r\n";
            szAIDE += "Pour les lignes TP/FM/KM/FD, seules les lignes ayant les données 'code collaborateur, date, ";
            szAIDE += "code dossier, nombre', renseignées seront prises en compte. \r\n\r\n";
            szAIDE += "Pour les lignes FM, le code produit doit être compris dans la liste suivante : '";
            szAIDE += "FRAIS DEP" + " " + "/" + " ";
            szAIDE += "PEAGE" + " " + "/" + " ";
            szAIDE += "REST" + " " + "/" + " ";
            szAIDE += "TRANSP" + " " + "/" + " ";
            szAIDE += "COMMENTAIRE'. Le libellé produit n'est pas pris en compte. ";
            szAIDE += "Sauf pour le commentaire FM, la colonne 'Montant TTC des frais (FM)' est obligatoire. ";
            szAIDE += "La colonne 'Montant TVA des frais (FM)' est facultative.\r\n\r\n";
            szAIDE += "Pour les lignes KM, le code produit et libellé ne sont pas pris en compte.\r\n\r\n";
            szAIDE += "Pour les lignes TP/FD, le code et/ou libellé produit doivent être renseignés.\r\n\r\n";
            szAIDE += "Le code collaborateur est obligatoire pour les lignes TP/FM/KM.\r\n\r\n";
            szAIDE += "Pour les lignes FD, si les colonnes 'Prix vente (FD)' et/ou 'Prix revient (FD)' ";
            szAIDE += "sont renseignées, la ligne FD est mise en 'non revalorisable'.\r\n\r\n";
            szAIDE += "La colonne 'Nombre FOAC' ne doit être renseignée que pour les lignes TP. ";
            szAIDE += "La colonne 'Lieu' n'est prise en compte que pour les lignes FM/KM.\r\n\r\n";
            szAIDE += "Les lignes FM/KM et les lignes FD ayant un code collaborateur seront attribuées à ";
            szAIDE += "une ligne de temps qui a la même mission, même collaborateur, même date lors de l'import. ";
            szAIDE += "Si aucune ligne de temps ne correspond à une ligne FD/FM/KM, alors une ligne de temps ";
            szAIDE += "fictive sera créée.\r\n\r\n";
            szAIDE += this.szRenvAideGeneriqueFrm();
            this.ClassesDAO.Library.AppelFenetreAideContextuelle(szAIDE);
        }

        private void cmdAideFormat7_Click(object sender, System.EventArgs e)
        {
            AideRecuperationGeneriqueFrm();
        }

        private void cmdAide_Click(object sender, System.EventArgs e)
        {
            this.ClassesDAO.Library.AppelFenetreAideContextuelle(this.ClassesDAO.Library
                .szRenvAideFichierImportExcel());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecupTempsExcel01));
            txtLibelleActiviteDefaut = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            txtLibelleLigneTempsDefaut = new System.Windows.Forms.TextBox();
            lblLibelleLigneTpsDefaut = new System.Windows.Forms.Label();
            txtCodeActiviteDefaut = new System.Windows.Forms.TextBox();
            lblCodeActiviteDefaut = new System.Windows.Forms.Label();
            txtCodeGroupeFacturationDefaut = new System.Windows.Forms.TextBox();
            lblCodeGrpDefaut = new System.Windows.Forms.Label();
            txtLibelleMissionDefaut = new System.Windows.Forms.TextBox();
            cmdAideFormat7 = new System.Windows.Forms.Button();
            cmdAide = new System.Windows.Forms.Button();
            txtDescriptifFileExcel = new System.Windows.Forms.TextBox();
            Panel1 = new System.Windows.Forms.Panel();
            chkAddLettreAOnMisWithParenthese = new System.Windows.Forms.CheckBox();
            Label1 = new System.Windows.Forms.Label();
            txtMillesimeSupOuEgal = new System.Windows.Forms.MaskedTextBox();
            panelValeursDefaut = new System.Windows.Forms.Panel();
            lblLibelleMissionDefaut = new System.Windows.Forms.Label();
            txtCodeEntiteDefaut = new System.Windows.Forms.TextBox();
            lblCodeEntiteDefaut = new System.Windows.Forms.Label();
            txtCodeMillesimeDefaut = new System.Windows.Forms.TextBox();
            lblCodeMillesimeDefaut = new System.Windows.Forms.Label();
            txtCodeMissionDefaut = new System.Windows.Forms.TextBox();
            lblCodeMissionDefaut = new System.Windows.Forms.Label();
            Label14 = new System.Windows.Forms.Label();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            optFormatExcel07 = new System.Windows.Forms.RadioButton();
            cmdAideFormat6 = new System.Windows.Forms.Button();
            cmdAideFormat5 = new System.Windows.Forms.Button();
            cmdAideFormat4 = new System.Windows.Forms.Button();
            cmdAideFormat3 = new System.Windows.Forms.Button();
            cmdAideFormat2 = new System.Windows.Forms.Button();
            cmdAideFormat1 = new System.Windows.Forms.Button();
            optFormatExcel06 = new System.Windows.Forms.RadioButton();
            optFormatExcel05 = new System.Windows.Forms.RadioButton();
            optFormatExcel04 = new System.Windows.Forms.RadioButton();
            optFormatExcel03 = new System.Windows.Forms.RadioButton();
            optFormatExcel02 = new System.Windows.Forms.RadioButton();
            optFormatExcel01 = new System.Windows.Forms.RadioButton();
            txtDateDebutRecupDatas = new System.Windows.Forms.MaskedTextBox();
            panelChoixExcel = new System.Windows.Forms.Panel();
            txtNameFeuilleExcel = new System.Windows.Forms.TextBox();
            Label7 = new System.Windows.Forms.Label();
            cmdChoixFileExcel = new System.Windows.Forms.Button();
            txtPathFileNameExcel = new System.Windows.Forms.TextBox();
            lblPathFileNameExcel = new System.Windows.Forms.Label();
            Label13 = new System.Windows.Forms.Label();
            cmdQuitter = new System.Windows.Forms.Button();
            cmdLancer = new System.Windows.Forms.Button();
            Panel1.SuspendLayout();
            panelValeursDefaut.SuspendLayout();
            GroupBox2.SuspendLayout();
            panelChoixExcel.SuspendLayout();
            SuspendLayout();
            //
            // txtLibelleActiviteDefaut
            //
            txtLibelleActiviteDefaut.Location = new System.Drawing.Point(426, 43);
            txtLibelleActiviteDefaut.Name = "txtLibelleActiviteDefaut";
            txtLibelleActiviteDefaut.Size = new System.Drawing.Size(91, 20);
            txtLibelleActiviteDefaut.TabIndex = 9;
            //
            // Label3
            //
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(284, 46);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(125, 13);
            Label3.TabIndex = 8;
            Label3.Text = "Libellé activité par défaut";
            //
            // txtLibelleLigneTempsDefaut
            //
            txtLibelleLigneTempsDefaut.Location = new System.Drawing.Point(217, 73);
            txtLibelleLigneTempsDefaut.Name = "txtLibelleLigneTempsDefaut";
            txtLibelleLigneTempsDefaut.Size = new System.Drawing.Size(209, 20);
            txtLibelleLigneTempsDefaut.TabIndex = 13;
            //
            // lblLibelleLigneTpsDefaut
            //
            lblLibelleLigneTpsDefaut.AutoSize = true;
            lblLibelleLigneTpsDefaut.Location = new System.Drawing.Point(10, 76);
            lblLibelleLigneTpsDefaut.Name = "lblLibelleLigneTpsDefaut";
            lblLibelleLigneTpsDefaut.Size = new System.Drawing.Size(185, 13);
            lblLibelleLigneTpsDefaut.TabIndex = 12;
            lblLibelleLigneTpsDefaut.Text = "Libellé de la ligne de temps par défaut";
            //
            // txtCodeActiviteDefaut
            //
            txtCodeActiviteDefaut.Location = new System.Drawing.Point(152, 43);
            txtCodeActiviteDefaut.Name = "txtCodeActiviteDefaut";
            txtCodeActiviteDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeActiviteDefaut.TabIndex = 7;
            //
            // lblCodeActiviteDefaut
            //
            lblCodeActiviteDefaut.AutoSize = true;
            lblCodeActiviteDefaut.Location = new System.Drawing.Point(10, 46);
            lblCodeActiviteDefaut.Name = "lblCodeActiviteDefaut";
            lblCodeActiviteDefaut.Size = new System.Drawing.Size(120, 13);
            lblCodeActiviteDefaut.TabIndex = 6;
            lblCodeActiviteDefaut.Text = "Code activité par défaut";
            //
            // txtCodeGroupeFacturationDefaut
            //
            txtCodeGroupeFacturationDefaut.Location = new System.Drawing.Point(746, 43);
            txtCodeGroupeFacturationDefaut.Name = "txtCodeGroupeFacturationDefaut";
            txtCodeGroupeFacturationDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeGroupeFacturationDefaut.TabIndex = 11;
            //
            // lblCodeGrpDefaut
            //
            lblCodeGrpDefaut.AutoSize = true;
            lblCodeGrpDefaut.Location = new System.Drawing.Point(553, 46);
            lblCodeGrpDefaut.Name = "lblCodeGrpDefaut";
            lblCodeGrpDefaut.Size = new System.Drawing.Size(187, 13);
            lblCodeGrpDefaut.TabIndex = 10;
            lblCodeGrpDefaut.Text = "Code groupe de facturation par défaut";
            //
            // txtLibelleMissionDefaut
            //
            txtLibelleMissionDefaut.Location = new System.Drawing.Point(426, 13);
            txtLibelleMissionDefaut.Name = "txtLibelleMissionDefaut";
            txtLibelleMissionDefaut.Size = new System.Drawing.Size(91, 20);
            txtLibelleMissionDefaut.TabIndex = 3;
            //
            // cmdAideFormat7
            //
            cmdAideFormat7.Location = new System.Drawing.Point(107, 156);
            cmdAideFormat7.Name = "cmdAideFormat7";
            cmdAideFormat7.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat7.TabIndex = 13;
            cmdAideFormat7.Text = "?";
            cmdAideFormat7.UseVisualStyleBackColor = true;
            //
            // cmdAide
            //
            cmdAide.Location = new System.Drawing.Point(422, 496);
            cmdAide.Name = "cmdAide";
            cmdAide.Size = new System.Drawing.Size(115, 29);
            cmdAide.TabIndex = 5;
            cmdAide.Text = "Aide";
            cmdAide.UseVisualStyleBackColor = true;
            //
            // txtDescriptifFileExcel
            //
            txtDescriptifFileExcel.Location = new System.Drawing.Point(230, 305);
            txtDescriptifFileExcel.Multiline = true;
            txtDescriptifFileExcel.Name = "txtDescriptifFileExcel";
            txtDescriptifFileExcel.ReadOnly = true;
            txtDescriptifFileExcel.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtDescriptifFileExcel.Size = new System.Drawing.Size(545, 162);
            txtDescriptifFileExcel.TabIndex = 9;
            //
            // Panel1
            //
            Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel1.Controls.Add(txtDescriptifFileExcel);
            Panel1.Controls.Add(chkAddLettreAOnMisWithParenthese);
            Panel1.Controls.Add(Label1);
            Panel1.Controls.Add(txtMillesimeSupOuEgal);
            Panel1.Controls.Add(panelValeursDefaut);
            Panel1.Controls.Add(Label14);
            Panel1.Controls.Add(GroupBox2);
            Panel1.Controls.Add(txtDateDebutRecupDatas);
            Panel1.Controls.Add(panelChoixExcel);
            Panel1.Controls.Add(Label13);
            Panel1.Location = new System.Drawing.Point(16, 7);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(891, 483);
            Panel1.TabIndex = 4;
            //
            // chkAddLettreAOnMisWithParenthese
            //
            chkAddLettreAOnMisWithParenthese.AutoSize = true;
            chkAddLettreAOnMisWithParenthese.Location = new System.Drawing.Point(256, 252);
            chkAddLettreAOnMisWithParenthese.Name = "chkAddLettreAOnMisWithParenthese";
            chkAddLettreAOnMisWithParenthese.Size = new System.Drawing.Size(242, 17);
            chkAddLettreAOnMisWithParenthese.TabIndex = 4;
            chkAddLettreAOnMisWithParenthese.Text = "Ajouter ' (A)' si le libellé de mission n'existe pas";
            chkAddLettreAOnMisWithParenthese.UseVisualStyleBackColor = true;
            //
            // Label1
            //
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(23, 13);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(752, 26);
            Label1.TabIndex = 0;
            Label1.Text = resources.GetString("Label1.Text");
            //
            // txtMillesimeSupOuEgal
            //
            txtMillesimeSupOuEgal.Location = new System.Drawing.Point(460, 275);
            txtMillesimeSupOuEgal.Mask = "9999";
            txtMillesimeSupOuEgal.Name = "txtMillesimeSupOuEgal";
            txtMillesimeSupOuEgal.Size = new System.Drawing.Size(38, 20);
            txtMillesimeSupOuEgal.TabIndex = 6;
            //
            // panelValeursDefaut
            //
            panelValeursDefaut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelValeursDefaut.Controls.Add(txtLibelleActiviteDefaut);
            panelValeursDefaut.Controls.Add(Label3);
            panelValeursDefaut.Controls.Add(txtLibelleLigneTempsDefaut);
            panelValeursDefaut.Controls.Add(lblLibelleLigneTpsDefaut);
            panelValeursDefaut.Controls.Add(txtCodeActiviteDefaut);
            panelValeursDefaut.Controls.Add(lblCodeActiviteDefaut);
            panelValeursDefaut.Controls.Add(txtCodeGroupeFacturationDefaut);
            panelValeursDefaut.Controls.Add(lblCodeGrpDefaut);
            panelValeursDefaut.Controls.Add(txtLibelleMissionDefaut);
            panelValeursDefaut.Controls.Add(lblLibelleMissionDefaut);
            panelValeursDefaut.Controls.Add(txtCodeEntiteDefaut);
            panelValeursDefaut.Controls.Add(lblCodeEntiteDefaut);
            panelValeursDefaut.Controls.Add(txtCodeMillesimeDefaut);
            panelValeursDefaut.Controls.Add(lblCodeMillesimeDefaut);
            panelValeursDefaut.Controls.Add(txtCodeMissionDefaut);
            panelValeursDefaut.Controls.Add(lblCodeMissionDefaut);
            panelValeursDefaut.Location = new System.Drawing.Point(12, 141);
            panelValeursDefaut.Name = "panelValeursDefaut";
            panelValeursDefaut.Size = new System.Drawing.Size(862, 102);
            panelValeursDefaut.TabIndex = 2;
            //
            // lblLibelleMissionDefaut
            //
            lblLibelleMissionDefaut.AutoSize = true;
            lblLibelleMissionDefaut.Location = new System.Drawing.Point(285, 16);
            lblLibelleMissionDefaut.Name = "lblLibelleMissionDefaut";
            lblLibelleMissionDefaut.Size = new System.Drawing.Size(125, 13);
            lblLibelleMissionDefaut.TabIndex = 2;
            lblLibelleMissionDefaut.Text = "Libellé mission par défaut";
            //
            // txtCodeEntiteDefaut
            //
            txtCodeEntiteDefaut.Location = new System.Drawing.Point(746, 13);
            txtCodeEntiteDefaut.Name = "txtCodeEntiteDefaut";
            txtCodeEntiteDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeEntiteDefaut.TabIndex = 5;
            //
            // lblCodeEntiteDefaut
            //
            lblCodeEntiteDefaut.AutoSize = true;
            lblCodeEntiteDefaut.Location = new System.Drawing.Point(553, 16);
            lblCodeEntiteDefaut.Name = "lblCodeEntiteDefaut";
            lblCodeEntiteDefaut.Size = new System.Drawing.Size(112, 13);
            lblCodeEntiteDefaut.TabIndex = 4;
            lblCodeEntiteDefaut.Text = "Code entité par défaut";
            //
            // txtCodeMillesimeDefaut
            //
            txtCodeMillesimeDefaut.Location = new System.Drawing.Point(746, 73);
            txtCodeMillesimeDefaut.Name = "txtCodeMillesimeDefaut";
            txtCodeMillesimeDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeMillesimeDefaut.TabIndex = 15;
            //
            // lblCodeMillesimeDefaut
            //
            lblCodeMillesimeDefaut.AutoSize = true;
            lblCodeMillesimeDefaut.Location = new System.Drawing.Point(553, 76);
            lblCodeMillesimeDefaut.Name = "lblCodeMillesimeDefaut";
            lblCodeMillesimeDefaut.Size = new System.Drawing.Size(127, 13);
            lblCodeMillesimeDefaut.TabIndex = 14;
            lblCodeMillesimeDefaut.Text = "Code millésime par défaut";
            //
            // txtCodeMissionDefaut
            //
            txtCodeMissionDefaut.Location = new System.Drawing.Point(152, 13);
            txtCodeMissionDefaut.Name = "txtCodeMissionDefaut";
            txtCodeMissionDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeMissionDefaut.TabIndex = 1;
            //
            // lblCodeMissionDefaut
            //
            lblCodeMissionDefaut.AutoSize = true;
            lblCodeMissionDefaut.Location = new System.Drawing.Point(10, 16);
            lblCodeMissionDefaut.Name = "lblCodeMissionDefaut";
            lblCodeMissionDefaut.Size = new System.Drawing.Size(120, 13);
            lblCodeMissionDefaut.TabIndex = 0;
            lblCodeMissionDefaut.Text = "Code mission par défaut";
            //
            // Label14
            //
            Label14.AutoSize = true;
            Label14.Location = new System.Drawing.Point(253, 278);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(170, 13);
            Label14.TabIndex = 5;
            Label14.Text = "Millésime mission supérieur ou égal";
            //
            // GroupBox2
            //
            GroupBox2.Controls.Add(cmdAideFormat7);
            GroupBox2.Controls.Add(optFormatExcel07);
            GroupBox2.Controls.Add(cmdAideFormat6);
            GroupBox2.Controls.Add(cmdAideFormat5);
            GroupBox2.Controls.Add(cmdAideFormat4);
            GroupBox2.Controls.Add(cmdAideFormat3);
            GroupBox2.Controls.Add(cmdAideFormat2);
            GroupBox2.Controls.Add(cmdAideFormat1);
            GroupBox2.Controls.Add(optFormatExcel06);
            GroupBox2.Controls.Add(optFormatExcel05);
            GroupBox2.Controls.Add(optFormatExcel04);
            GroupBox2.Controls.Add(optFormatExcel03);
            GroupBox2.Controls.Add(optFormatExcel02);
            GroupBox2.Controls.Add(optFormatExcel01);
            GroupBox2.Location = new System.Drawing.Point(12, 256);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(196, 188);
            GroupBox2.TabIndex = 3;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Format du fichier Excel";
            //
            // optFormatExcel07
            //
            optFormatExcel07.AutoSize = true;
            optFormatExcel07.Location = new System.Drawing.Point(14, 157);
            optFormatExcel07.Name = "optFormatExcel07";
            optFormatExcel07.Size = new System.Drawing.Size(66, 17);
            optFormatExcel07.TabIndex = 12;
            optFormatExcel07.TabStop = true;
            optFormatExcel07.Text = "Format 7";
            optFormatExcel07.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat6
            //
            cmdAideFormat6.Location = new System.Drawing.Point(107, 131);
            cmdAideFormat6.Name = "cmdAideFormat6";
            cmdAideFormat6.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat6.TabIndex = 11;
            cmdAideFormat6.Text = "?";
            cmdAideFormat6.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat5
            //
            cmdAideFormat5.Location = new System.Drawing.Point(107, 107);
            cmdAideFormat5.Name = "cmdAideFormat5";
            cmdAideFormat5.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat5.TabIndex = 9;
            cmdAideFormat5.Text = "?";
            cmdAideFormat5.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat4
            //
            cmdAideFormat4.Location = new System.Drawing.Point(107, 85);
            cmdAideFormat4.Name = "cmdAideFormat4";
            cmdAideFormat4.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat4.TabIndex = 7;
            cmdAideFormat4.Text = "?";
            cmdAideFormat4.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat3
            //
            cmdAideFormat3.Location = new System.Drawing.Point(107, 62);
            cmdAideFormat3.Name = "cmdAideFormat3";
            cmdAideFormat3.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat3.TabIndex = 5;
            cmdAideFormat3.Text = "?";
            cmdAideFormat3.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat2
            //
            cmdAideFormat2.Location = new System.Drawing.Point(107, 39);
            cmdAideFormat2.Name = "cmdAideFormat2";
            cmdAideFormat2.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat2.TabIndex = 3;
            cmdAideFormat2.Text = "?";
            cmdAideFormat2.UseVisualStyleBackColor = true;
            //
            // cmdAideFormat1
            //
            cmdAideFormat1.Location = new System.Drawing.Point(107, 17);
            cmdAideFormat1.Name = "cmdAideFormat1";
            cmdAideFormat1.Size = new System.Drawing.Size(24, 19);
            cmdAideFormat1.TabIndex = 1;
            cmdAideFormat1.Text = "?";
            cmdAideFormat1.UseVisualStyleBackColor = true;
            //
            // optFormatExcel06
            //
            optFormatExcel06.AutoSize = true;
            optFormatExcel06.Location = new System.Drawing.Point(14, 132);
            optFormatExcel06.Name = "optFormatExcel06";
            optFormatExcel06.Size = new System.Drawing.Size(66, 17);
            optFormatExcel06.TabIndex = 10;
            optFormatExcel06.TabStop = true;
            optFormatExcel06.Text = "Format 6";
            optFormatExcel06.UseVisualStyleBackColor = true;
            //
            // optFormatExcel05
            //
            optFormatExcel05.AutoSize = true;
            optFormatExcel05.Location = new System.Drawing.Point(14, 109);
            optFormatExcel05.Name = "optFormatExcel05";
            optFormatExcel05.Size = new System.Drawing.Size(66, 17);
            optFormatExcel05.TabIndex = 8;
            optFormatExcel05.TabStop = true;
            optFormatExcel05.Text = "Format 5";
            optFormatExcel05.UseVisualStyleBackColor = true;
            //
            // optFormatExcel04
            //
            optFormatExcel04.AutoSize = true;
            optFormatExcel04.Location = new System.Drawing.Point(14, 86);
            optFormatExcel04.Name = "optFormatExcel04";
            optFormatExcel04.Size = new System.Drawing.Size(66, 17);
            optFormatExcel04.TabIndex = 6;
            optFormatExcel04.TabStop = true;
            optFormatExcel04.Text = "Format 4";
            optFormatExcel04.UseVisualStyleBackColor = true;
            //
            // optFormatExcel03
            //
            optFormatExcel03.AutoSize = true;
            optFormatExcel03.Location = new System.Drawing.Point(14, 63);
            optFormatExcel03.Name = "optFormatExcel03";
            optFormatExcel03.Size = new System.Drawing.Size(66, 17);
            optFormatExcel03.TabIndex = 4;
            optFormatExcel03.TabStop = true;
            optFormatExcel03.Text = "Format 3";
            optFormatExcel03.UseVisualStyleBackColor = true;
            //
            // optFormatExcel02
            //
            optFormatExcel02.AutoSize = true;
            optFormatExcel02.Location = new System.Drawing.Point(14, 40);
            optFormatExcel02.Name = "optFormatExcel02";
            optFormatExcel02.Size = new System.Drawing.Size(66, 17);
            optFormatExcel02.TabIndex = 2;
            optFormatExcel02.Text = "Format 2";
            optFormatExcel02.UseVisualStyleBackColor = true;
            //
            // optFormatExcel01
            //
            optFormatExcel01.AutoSize = true;
            optFormatExcel01.Checked = true;
            optFormatExcel01.Location = new System.Drawing.Point(14, 18);
            optFormatExcel01.Name = "optFormatExcel01";
            optFormatExcel01.Size = new System.Drawing.Size(66, 17);
            optFormatExcel01.TabIndex = 0;
            optFormatExcel01.TabStop = true;
            optFormatExcel01.Text = "Format 1";
            optFormatExcel01.UseVisualStyleBackColor = true;
            //
            // txtDateDebutRecupDatas
            //
            txtDateDebutRecupDatas.Location = new System.Drawing.Point(759, 275);
            txtDateDebutRecupDatas.Mask = "00/00/0000";
            txtDateDebutRecupDatas.Name = "txtDateDebutRecupDatas";
            txtDateDebutRecupDatas.Size = new System.Drawing.Size(71, 20);
            txtDateDebutRecupDatas.TabIndex = 8;
            txtDateDebutRecupDatas.ValidatingType = typeof(System.DateTime);
            //
            // panelChoixExcel
            //
            panelChoixExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelChoixExcel.Controls.Add(txtNameFeuilleExcel);
            panelChoixExcel.Controls.Add(Label7);
            panelChoixExcel.Controls.Add(cmdChoixFileExcel);
            panelChoixExcel.Controls.Add(txtPathFileNameExcel);
            panelChoixExcel.Controls.Add(lblPathFileNameExcel);
            panelChoixExcel.Location = new System.Drawing.Point(12, 51);
            panelChoixExcel.Name = "panelChoixExcel";
            panelChoixExcel.Size = new System.Drawing.Size(862, 74);
            panelChoixExcel.TabIndex = 1;
            //
            // txtNameFeuilleExcel
            //
            txtNameFeuilleExcel.Location = new System.Drawing.Point(207, 43);
            txtNameFeuilleExcel.Name = "txtNameFeuilleExcel";
            txtNameFeuilleExcel.Size = new System.Drawing.Size(133, 20);
            txtNameFeuilleExcel.TabIndex = 4;
            //
            // Label7
            //
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(35, 46);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(114, 13);
            Label7.TabIndex = 3;
            Label7.Text = "Nom de la feuille Excel";
            //
            // cmdChoixFileExcel
            //
            cmdChoixFileExcel.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileExcel.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixFileExcel.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileExcel.Location = new System.Drawing.Point(600, 12);
            cmdChoixFileExcel.Name = "cmdChoixFileExcel";
            cmdChoixFileExcel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixFileExcel.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileExcel.TabIndex = 2;
            cmdChoixFileExcel.Text = "...";
            cmdChoixFileExcel.UseVisualStyleBackColor = false;
            //
            // txtPathFileNameExcel
            //
            txtPathFileNameExcel.Location = new System.Drawing.Point(207, 12);
            txtPathFileNameExcel.Name = "txtPathFileNameExcel";
            txtPathFileNameExcel.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameExcel.TabIndex = 1;
            //
            // lblPathFileNameExcel
            //
            lblPathFileNameExcel.AutoSize = true;
            lblPathFileNameExcel.Location = new System.Drawing.Point(35, 15);
            lblPathFileNameExcel.Name = "lblPathFileNameExcel";
            lblPathFileNameExcel.Size = new System.Drawing.Size(143, 13);
            lblPathFileNameExcel.TabIndex = 0;
            lblPathFileNameExcel.Text = "Chemin+nom du fichier Excel";
            //
            // Label13
            //
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(552, 278);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(201, 13);
            Label13.TabIndex = 7;
            Label13.Text = "Date début de récupération des données";
            //
            // cmdQuitter
            //
            cmdQuitter.Location = new System.Drawing.Point(732, 496);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new System.Drawing.Size(115, 29);
            cmdQuitter.TabIndex = 7;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            //
            // cmdLancer
            //
            cmdLancer.Location = new System.Drawing.Point(570, 496);
            cmdLancer.Name = "cmdLancer";
            cmdLancer.Size = new System.Drawing.Size(133, 29);
            cmdLancer.TabIndex = 6;
            cmdLancer.Text = "Lancer l'import";
            cmdLancer.UseVisualStyleBackColor = true;
            //
            // FrmRecupTempsExcel01
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(922, 533);
            Controls.Add(cmdAide);
            Controls.Add(Panel1);
            Controls.Add(cmdQuitter);
            Controls.Add(cmdLancer);
            Name = "FrmRecupTempsExcel01";
            Text = "Import des temps depuis un fichier Excel";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            panelValeursDefaut.ResumeLayout(false);
            panelValeursDefaut.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            panelChoixExcel.ResumeLayout(false);
            panelChoixExcel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
