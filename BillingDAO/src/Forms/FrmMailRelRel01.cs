/*
 * Loads and saves one dossier's mail-sending settings, found by the dossier code in
 * gszCodeEntiteVpdFrm. Load reads the dossier and its TableDossierMail record, fills the check
 * boxes, text boxes and font list, and sets the window title. After that, every check box change,
 * every Validating text input, the two buttons and closing the form all call EnregistrerDatasFrm,
 * which writes the whole form back. The gLoadUnLoadFrm flag blocks these saves while Load is
 * filling the controls. Each load or save opens the database itself and closes it again.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ModConstantsCommon = BillingDAO;

namespace BillingDAO.Forms
{
    public partial class FrmMailRelRel01 : Form
    {

        /// <summary>
        /// True only while Load runs, so the CheckedChanged events raised by setting CheckState
        /// there do not save a half-filled form.
        /// </summary>
        bool gLoadUnLoadFrm;
        /// <summary>
        /// Dossier code used by both Load and EnregistrerDatasFrm to find the dossier record, so it
        /// must be set before the form loads.
        /// </summary>
        public string gszCodeEntiteVpdFrm ;

        #region New

        /// <summary>
        /// Stores the shared arguments and classes, and builds ReecritAjoutEnreg01 from them for
        /// the update. It then wires the load, close, check box and button handlers; the Validating
        /// handlers are added later, at the end of Load.
        /// </summary>
        public FrmMailRelRel01(
                               ArgumentsDAO myArgumentsDAO,
                               ClassesDAO myClassesDAO
                              )
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO   = myClassesDAO;

            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            this.Icon = ModConstantsCommon.EnumResources.copieTableSqlSvr;
            // Closing the form triggers one more save of the current values.
            this.FormClosed      += this.FrmMailRelRel01_FormClosed;
            this.Load            += FrmMailRelRel01_Load;

            // --- ParametresEnvoiMail ------------------------------------------------------<<

            this.chkDmaAccuseLectureMailRelRel.CheckedChanged              += this.chkDmaAccuseLectureMailRelRel_CheckedChanged;
            // These handlers are live during Load, which is why the gLoadUnLoadFrm guard exists.
            this.chkDmaAccuseReceptionMailRelRel.CheckedChanged            += this.chkDmaAccuseReceptionMailRelRel_CheckedChanged;
            this.chkDmaPrioriteHauteMailRelRel.CheckedChanged              += this.chkDmaPrioriteHauteMailRelRel_CheckedChanged;
            this.chkDmaVisualiserMailRelRelAvantEnvoi.CheckedChanged       += this.chkDmaVisualiserMailRelRelAvantEnvoi_CheckedChanged;

            this.cmdEmplacementFileSignature.Click                         += this.cmdEmplacementFileSignature_Click;
            this.cmdReinitialiser.Click                                    += this.cmdReinitialiser_Click;

        }

        #endregion New

        #region EnregistrerDatasFrm_Validating

        /// <summary>
        /// Shared Validating handler for the text inputs and font combo; it never sets e.Cancel, so
        /// focus always leaves the control after saving.
        /// </summary>
        void EnregistrerDatasFrm_Validating(object sender, CancelEventArgs e)
        {
            EnregistrerDatasFrm();
        }

        #endregion EnregistrerDatasFrm_Validating

        /// <summary>
        /// Re-reads the dossier by code and looks up its mail record by the dossier number. It
        /// overwrites the form-backed fields from the controls, writes the record through
        /// bUpdateEnregTableDossierMail, then closes the database.
        /// </summary>
        private void EnregistrerDatasFrm()
        {
            TableDossiers TableDossiers = new TableDossiers();
            TableDossierMail vRelRelMail = new TableDossierMail();
            // Skipped while Load is filling the controls.
            if (!gLoadUnLoadFrm)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
                TableDossiers.vszDosCodeDossier = this.gszCodeEntiteVpdFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, TableDossiers);

                vRelRelMail.vlDmaNoEnregDos = TableDossiers.vlDosNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(ArgumentsDAO.strArg, vRelRelMail);

                // Each check box goes bool then integer, the form in which Load reads it back.
                vRelRelMail.viDmaAccuseLectureMailRelRel = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaAccuseLectureMailRelRel, false));
                vRelRelMail.viDmaAccuseReceptionMailRelRel = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaAccuseReceptionMailRelRel, false));
                vRelRelMail.viDmaPrioriteHauteMailRelRel = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaPrioriteHauteMailRelRel, false));
                vRelRelMail.viDmaVisualiserMailRelRelAvantEnvoi = this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkDmaVisualiserMailRelRelAvantEnvoi, false));

                // Strings.Mid from position 1 keeps at most the first N characters: a
                // 150-character subject is stored as its first 100. The limits are subject 100,
                // body 2000, signature path 256 and font name 100.
                vRelRelMail.vszDmaTexteObjetMailRelRel = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtObjetMail.Text, true), 1, 100);
                vRelRelMail.vszDmaTexteCorpsMailRelRel = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCorpsMail.Text, true), 1, 2000);

                vRelRelMail.vszDmaPathFileNameSignatureMailRelRel = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathBaseFileSignature.Text, true), 1, 256);
                vRelRelMail.vszDmaPoliceCaracteresCorpsMailRelRel = Strings.Mid(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.dbcPoliceCaractères.Text, true), 1, 100);
                // The text's decimal separator is normalised before parsing to a nullable double.
                vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(this.txtTailleCaracteres.Text), true, true);
                // Values above 10 or below 0 are stored as null, so "12" clears the size;
                // lfNullZero counts null as 0, which keeps an empty size in range.
                if ((ClassesDAO.CopyLibrary.lfNullZero(vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel) > 10) || (ClassesDAO.CopyLibrary.lfNullZero(vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel) < 0))
                {
                    vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel = null;
                }
                // Puts the value as stored back into the box, so a rejected size disappears from
                // the screen.
                this.txtTailleCaracteres.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel, 1, true));

                // Links the mail record to the dossier by both its number and its GUID before the
                // update.
                vRelRelMail.vlDmaNoEnregDos = TableDossiers.vlDosNoEnreg ;
                vRelRelMail.vszDmaRefGuidDos = TableDossiers.vszDosGuid ;
                ReecritAjoutEnreg01.bUpdateEnregTableDossierMail(ArgumentsDAO.strArg, ref vRelRelMail, ref TableDossiers);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Saves while the flag is still false, then leaves it false.
        /// </summary>
        private void FrmMailRelRel01_FormClosed(object sender, FormClosedEventArgs e)
        {
            EnregistrerDatasFrm();
            this.gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// Sets the guard and reads the dossier and its mail record in one database session, then
        /// closes the database. After that it fills the font list, applies the stored font and
        /// size, attaches the Validating handlers and clears the guard.
        /// </summary>
        private void FrmMailRelRel01_Load(object sender, EventArgs e)
        {
            TableDossiers TableDossiers = new TableDossiers();
            TableDossierMail vRelRelMail = new TableDossierMail();

            this.gLoadUnLoadFrm = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
            TableDossiers.vszDosCodeDossier = this.gszCodeEntiteVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, TableDossiers);

            // The title suffix combines the dossier name, the company name and the dossier code,
            // each null turned into an empty string first.
            var szInter01 = ClassesDAO.Library.szRenvChaineWith3Chaines(
                                               ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosNomDossier), 
                                               ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosRaisonSociale),
                                               ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEntiteVpdFrm)
                                              );
            var szInter02 = "Paramètres d'envoi des relevés-relances par mail" + " - " + ClassesDAO.CopyLibrary.szNullVide(szInter01);
            this.Text = szInter02;

            vRelRelMail.vlDmaNoEnregDos = TableDossiers.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(ArgumentsDAO.strArg, vRelRelMail);

            // Each stored integer becomes a bool through bRenvBooleanWithInteger, then a
            // CheckState through bChkNullFalse.
            this.chkDmaAccuseReceptionMailRelRel.CheckState    = ClassesDAO.Library.bChkNullFalse( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(vRelRelMail.viDmaAccuseReceptionMailRelRel) );
            this.chkDmaPrioriteHauteMailRelRel.CheckState      = ClassesDAO.Library.bChkNullFalse( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(vRelRelMail.viDmaPrioriteHauteMailRelRel) );
            this.chkDmaAccuseLectureMailRelRel.CheckState      = ClassesDAO.Library.bChkNullFalse( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(vRelRelMail.viDmaAccuseLectureMailRelRel) );
            this.chkDmaVisualiserMailRelRelAvantEnvoi.CheckState = ClassesDAO.Library.bChkNullFalse( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(vRelRelMail.viDmaVisualiserMailRelRelAvantEnvoi) );

            this.txtObjetMail.Text = ClassesDAO.CopyLibrary.szNullVide(vRelRelMail.vszDmaTexteObjetMailRelRel);
            this.txtCorpsMail.Text = ClassesDAO.CopyLibrary.szNullVide(vRelRelMail.vszDmaTexteCorpsMailRelRel);

            this.txtPathBaseFileSignature.Text = ClassesDAO.CopyLibrary.szNullVide(vRelRelMail.vszDmaPathFileNameSignatureMailRelRel);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // The installed font names must be in the list before the stored font is applied,
            // because this combo is a DropDownList and can show only its own items.
            foreach (FontFamily oFont in System.Drawing.FontFamily.Families)
            {
                this.dbcPoliceCaractères.Items.Add(oFont.Name);
            }

            // A stored empty or null font leaves the combo without a selection.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vRelRelMail.vszDmaPoliceCaracteresCorpsMailRelRel)) > 0)
            {
                this.dbcPoliceCaractères.Text = vRelRelMail.vszDmaPoliceCaracteresCorpsMailRelRel;
            }
            // Shows the stored size through the same formatting the save uses.
            this.txtTailleCaracteres.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(vRelRelMail.vlfDmaTailleCaracteresCorpsMailRelRel, 1, true));

            // --- ParametresEnvoiMail ------------------------------------------------------>>

            this.txtObjetMail.Validating                  += EnregistrerDatasFrm_Validating;
            // Attached only after the controls hold the stored values, so editing any of these
            // inputs and leaving it saves the whole form.
            this.txtCorpsMail.Validating                  += EnregistrerDatasFrm_Validating;
            this.txtPathBaseFileSignature.Validating      += EnregistrerDatasFrm_Validating;
            this.txtTailleCaracteres.Validating           += EnregistrerDatasFrm_Validating;
            this.dbcPoliceCaractères.Validating           += EnregistrerDatasFrm_Validating;
            // From here on, each change made by the user is saved.
            this.gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// Each check box toggle saves the whole form at once.
        /// </summary>
        private void chkDmaAccuseLectureMailRelRel_CheckedChanged(object sender, EventArgs e)
        {
            EnregistrerDatasFrm();
        }
        private void chkDmaAccuseReceptionMailRelRel_CheckedChanged(object sender, EventArgs e)
        {
            EnregistrerDatasFrm();
        }
        private void chkDmaPrioriteHauteMailRelRel_CheckedChanged(object sender, EventArgs e)
        {
            EnregistrerDatasFrm();
        }
        private void chkDmaVisualiserMailRelRelAvantEnvoi_CheckedChanged(object sender, EventArgs e)
        {
            EnregistrerDatasFrm();
        }

        /// <summary>
        /// Splits the current path into its folder and file name to seed the open-file dialog; both
        /// are empty when no path is set. The dialog offers HTML and MHTML pages.
        /// </summary>
        private void cmdEmplacementFileSignature_Click(object sender, EventArgs e)
        {
            string szRenvOpenFileName;
            string szPathFileNameMaster = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathBaseFileSignature.Text, true);
            string szExtraitPathWithoutFileName;
            string szExtraitFileNameFromPathFileName;

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFileNameMaster)) != 0)
            {
                szExtraitPathWithoutFileName     = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileNameMaster);
                szExtraitFileNameFromPathFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathFileNameMaster);
            }
            else
            {
                szExtraitPathWithoutFileName      = "";
                szExtraitFileNameFromPathFileName = "";
            }

            szRenvOpenFileName = ClassesDAO.Library.szGetCSharpOpenFilename("Fichier signature du mail", szExtraitPathWithoutFileName, szExtraitFileNameFromPathFileName, "Toutes les pages Web", "Html|htm|mhtml|mht", false);
            // An empty result, such as a cancelled dialog, keeps the old path and saves nothing.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szRenvOpenFileName)) != 0)
            {
                this.txtPathBaseFileSignature.Text = szRenvOpenFileName;
                EnregistrerDatasFrm();
            }
        }

        /// <summary>
        /// Replaces only the subject and body with the texts from RelevesRelances04, then saves;
        /// the check boxes, path, font and size keep their values.
        /// </summary>
        private void cmdReinitialiser_Click(object sender, EventArgs e)
        {
            this.txtObjetMail.Text = ClassesDAO.RelevesRelances04.szRenvObjetMailRelRelMail();
            this.txtCorpsMail.Text = ClassesDAO.RelevesRelances04.szRenvCorpsMailRelRelMail();
            EnregistrerDatasFrm();
        }

        /// <summary>
        /// Set once in the constructor and used by every database read and write in the form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
    }
}
