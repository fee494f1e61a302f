/*
 * Edits one dossier's settings for sending invoices by mail: receipt and read acknowledgement,
 * high priority, preview before sending from the group, subject, body, signature file, invoice and
 * credit-note names, and body font and size. Load finds the dossier row by gszCodeEntiteVpdFrm,
 * reads its mail row into the controls and closes the connection. Checkbox changes, leaving an
 * edited field, the browse and reset buttons, and closing the form all call EnregistrerDatasFrm.
 * That method reopens the database, re-reads both rows, copies the controls back and updates the
 * mail row. gszCodeEntiteVpdFrm must be set before the form loads.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Properties;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmMailFacture01 : Form
    {
        /// <summary>
        /// Helpers are built from the same argument and class objects the form keeps. Events are
        /// wired after InitializeComponent because the controls exist only from then on.
        /// CheckedChanged is wired here, so it also fires while Load sets the boxes.
        /// </summary>
        public FrmMailFacture01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // Supplies the default subject, body and document names used by the reset button.
            FactureMail01 = new FactureMail01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            FormClosed += FrmMailFacture01_FormClosed;
            Load += FrmMailFacture01_Load;
            chkDmaAccuseLectureMailFacture.CheckedChanged += chkDmaAccuseLectureMailFacture_CheckedChanged;
            chkDmaAccuseReceptionMailFacture.CheckedChanged += chkDmaAccuseReceptionMailFacture_CheckedChanged;
            chkDmaPrioriteHauteMailFacture.CheckedChanged += chkDmaPrioriteHauteMailFacture_CheckedChanged;
            chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.CheckedChanged += chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe_CheckedChanged;
            cmdEmplacementFileSignature.Click += cmdEmplacementFileSignature_Click;
            cmdReinitialiser.Click += cmdReinitialiser_Click;
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private FactureMail01 FactureMail01 { get; set; }

        /// <summary>
        /// True only while Load fills the controls; EnregistrerDatasFrm writes nothing while it is
        /// set, so filling the form never triggers a save.
        /// </summary>
        private bool gLoadUnLoadFrm;

        /// <summary>
        /// Dossier code used by both Load and EnregistrerDatasFrm to find the dossier row, and
        /// through its record number the mail row.
        /// </summary>
        public string gszCodeEntiteVpdFrm;

        /// <summary>
        /// Saves the form to the mail row of the dossier. It re-reads the dossier by code on every
        /// call to get its record number and GUID, and reads the existing mail row first so the
        /// update starts from the stored data. Each call opens and closes its own connection, which
        /// suits the frequent saves triggered by events.
        /// </summary>
        void EnregistrerDatasFrm()
        {
            var pTablDossiers = new TableDossiers();
            var pTablDossierMail = new TableDossierMail();

            if (!gLoadUnLoadFrm)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
                pTablDossiers.vszDosCodeDossier = this.gszCodeEntiteVpdFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, pTablDossiers);
                pTablDossierMail.vlDmaNoEnregDos = pTablDossiers.vlDosNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(ArgumentsDAO.strArg, pTablDossierMail);
                // Each checkbox becomes a bool, then the integer form the table stores.
                pTablDossierMail.viDmaAccuseLectureMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaAccuseLectureMailFacture));
                pTablDossierMail.viDmaAccuseReceptionMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaAccuseReceptionMailFacture));
                pTablDossierMail.viDmaPrioriteHauteMailFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaPrioriteHauteMailFacture));
                pTablDossierMail.viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe));
                // Strings.Mid(text, 1, n) keeps at most the first n characters. Subject, names and
                // font are cut to 100, the body to 2000 and the path to 256; a 2500-character body
                // is stored as its first 2000.
                pTablDossierMail.vszDmaTexteObjetMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtObjetMail.Text, true), 1, 100);
                pTablDossierMail.vszDmaTexteCorpsMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCorpsMail.Text, true), 1, 2000);
                pTablDossierMail.vszDmaPathFileNameSignatureMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathBaseFileSignature.Text, true), 1, 256);
                pTablDossierMail.vszDmaNomFactureMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtNomFacture.Text, true), 1, 100);
                pTablDossierMail.vszDmaNomAvoirMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtNomAvoir.Text, true), 1, 100);
                pTablDossierMail.vszDmaPoliceCaracteresCorpsMailFacture = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.dbcPoliceCaractères.Text, true), 1, 100);
                // The size text has its decimal separator normalised before it is parsed.
                // lfNullZero counts null as 0, so an empty size passes the range test. A value
                // above 10 or below 0, such as 11.5 or -1, is stored as null instead.
                pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.txtTailleCaracteres.Text), true);
                if (ClassesDAO.CopyLibrary.lfNullZero(pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture) > 10D || ClassesDAO.CopyLibrary.lfNullZero(pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture) < 0D)
                {
                    pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture = null;
                }

                // The text box is rewritten from the value about to be stored, so the user sees
                // what was actually kept, including a rejected size.
                this.txtTailleCaracteres.Text = (string) ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture, 1, true));
                // Record number and GUID tie the mail row to its dossier; both are set right
                // before the update.
                pTablDossierMail.vlDmaNoEnregDos = pTablDossiers.vlDosNoEnreg;
                pTablDossierMail.vszDmaRefGuidDos = pTablDossiers.vszDosGuid;
                // Both rows go by ref to the update; the connection is then closed.
                ReecritAjoutEnreg01.bUpdateEnregTableDossierMail(ArgumentsDAO.strArg, ref pTablDossierMail, ref pTablDossiers);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Closing saves once more, which runs because Load has already cleared the flag.
        /// </summary>
        void FrmMailFacture01_FormClosed(object sender, FormClosedEventArgs e)
        {
            EnregistrerDatasFrm();
            gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// The flag is raised first so the CheckedChanged events fired below do not save
        /// half-filled data. The title joins dossier name, corporate name and code through
        /// szRenvChaineWith3Chaines.
        /// </summary>
        void FrmMailFacture01_Load(object sender, System.EventArgs e)
        {
            var pTablDossiers = new TableDossiers();
            var pTablDossierMail = new TableDossierMail();

            gLoadUnLoadFrm = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
            pTablDossiers.vszDosCodeDossier = this.gszCodeEntiteVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, pTablDossiers);
            var szNom = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(pTablDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(pTablDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEntiteVpdFrm));
            var szText = "Paramètres d'envoi des factures par mail - " + ClassesDAO.CopyLibrary.szNullVide(szNom);
            this.Text = szText;
            pTablDossierMail.vlDmaNoEnregDos = pTablDossiers.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(ArgumentsDAO.strArg, pTablDossierMail);
            // Setting CheckState raises CheckedChanged, which EnregistrerDatasFrm ignores while
            // the flag is set.
            chkDmaAccuseReceptionMailFacture.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pTablDossierMail.viDmaAccuseReceptionMailFacture)));
            chkDmaPrioriteHauteMailFacture.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pTablDossierMail.viDmaPrioriteHauteMailFacture)));
            chkDmaAccuseLectureMailFacture.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pTablDossierMail.viDmaAccuseLectureMailFacture)));
            chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pTablDossierMail.viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe)));
            txtObjetMail.Text = ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaTexteObjetMailFacture);
            txtCorpsMail.Text = ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaTexteCorpsMailFacture);
            txtPathBaseFileSignature.Text = ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaPathFileNameSignatureMailFacture);
            txtNomFacture.Text = ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaNomFactureMailFacture);
            txtNomAvoir.Text = ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaNomAvoirMailFacture);
            // The database is closed here; filling the font list and size needs no connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            // The combo is a DropDownList, so only font families installed on this machine can be
            // picked; the stored font is applied only when it is not empty.
            foreach (FontFamily pFontFamily in FontFamily.Families)
                this.dbcPoliceCaractères.Items.Add(pFontFamily.Name);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(pTablDossierMail.vszDmaPoliceCaracteresCorpsMailFacture)) > 0)
                this.dbcPoliceCaractères.Text = pTablDossierMail.vszDmaPoliceCaracteresCorpsMailFacture;
            this.txtTailleCaracteres.Text = (string) ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(pTablDossierMail.vlfDmaTailleCaracteresCorpsMailFacture, 1, true));
            // Validating handlers are attached only once the fields hold stored values. From then
            // on, leaving any of these fields writes the whole form to the database.
            txtObjetMail.Validating += EnregistrerDatasFrm_Validating;
            txtCorpsMail.Validating += EnregistrerDatasFrm_Validating;
            txtPathBaseFileSignature.Validating += EnregistrerDatasFrm_Validating;
            txtNomFacture.Validating += EnregistrerDatasFrm_Validating;            
            txtNomAvoir.Validating += EnregistrerDatasFrm_Validating;
            txtTailleCaracteres.Validating += EnregistrerDatasFrm_Validating;
            dbcPoliceCaractères.Validating += EnregistrerDatasFrm_Validating;
            // From here on every handler saves.
            gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// Each checkbox change is saved immediately, like the three handlers below.
        /// </summary>
        void chkDmaAccuseLectureMailFacture_CheckedChanged(object sender, System.EventArgs e)
        {
            EnregistrerDatasFrm();
        }

        void chkDmaAccuseReceptionMailFacture_CheckedChanged(object sender, System.EventArgs e)
        {
            EnregistrerDatasFrm();
        }

        void chkDmaPrioriteHauteMailFacture_CheckedChanged(object sender, System.EventArgs e)
        {
            EnregistrerDatasFrm();
        }

        void chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe_CheckedChanged(object sender, System.EventArgs e)
        {
            EnregistrerDatasFrm();
        }

        /// <summary>
        /// Splits the current path into folder and file name to preset the open dialog; an empty
        /// path starts it with both empty. The dialog filters web page files.
        /// </summary>
        void cmdEmplacementFileSignature_Click(object sender, System.EventArgs e)
        {
            string szOpenFilename;
            var szPath = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathBaseFileSignature.Text, true);
            string szPathName, szFileName;
            if (Strings.Len((string) ClassesDAO.CopyLibrary.szNullVide(szPath)) != 0)
            {
                szPathName = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPath);
                szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPath);
            }
            else
            {
                szPathName = "";
                szFileName = "";
            }
            szOpenFilename = ClassesDAO.Library.szGetCSharpOpenFilename("Fichier signature du mail", szPathName, szFileName, "Toutes les pages Web", "Html|htm|mhtml|mht");
            // An empty result, as when the dialog is cancelled, leaves the stored path unchanged
            // and skips the save.
            if (Strings.Len((string) ClassesDAO.CopyLibrary.szNullVide(szOpenFilename)) != 0)
            {
                this.txtPathBaseFileSignature.Text = szOpenFilename;
                EnregistrerDatasFrm();
            }
        }

        /// <summary>
        /// Resets only subject, body and the invoice and credit-note names to the defaults from
        /// FactureMail01, then saves. Checkboxes, signature path, font and size keep their values.
        /// </summary>
        void cmdReinitialiser_Click(object sender, System.EventArgs e)
        {
            this.txtObjetMail.Text = this.FactureMail01.szRenvObjetMailFactureMail();
            this.txtCorpsMail.Text = this.FactureMail01.szRenvCorpsMailFactureMail();
            this.txtNomFacture.Text = this.FactureMail01.szRenvNomFactureMailFactureMail();
            this.txtNomAvoir.Text = this.FactureMail01.szRenvNomAvoirMailFactureMail();
            EnregistrerDatasFrm();
        }

        /// <summary>
        /// Never sets e.Cancel, so focus always leaves the field after the save.
        /// </summary>
        void EnregistrerDatasFrm_Validating(object sender, CancelEventArgs e)
        {
            EnregistrerDatasFrm();
        }
    }
}
