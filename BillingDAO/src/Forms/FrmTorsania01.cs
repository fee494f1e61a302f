/*
 * Collects an entity code, a date range and an Access database path, copies them into a
 * StruMdbTorsania and passes it to Torsania01.LancerAlimenterBasesTorsania. Both action buttons
 * follow the same steps: TransfDatasToStruMdbTorsaniaFrm builds the structure from the text boxes,
 * then bLireZonesForm sets the mode and checks the fields. The update button needs all four fields
 * filled in. The test button sets bTesterZone1Libre and skips that check. Load pre-fills the
 * fields, and closing the form ends the whole process.
 */
#region Namespaces

using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;

using Microsoft.VisualBasic;


using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Namespaces

namespace BillingDAO.Forms
{
    public partial class FrmTorsania01 : Form
    {
        #region Parametres FrmTorsania01
        /// <summary>
        /// Starts false in Load; the Activated handler uses it so focus goes to the path box only
        /// on the first activation.
        /// </summary>
        private bool gbActive;
        /// <summary>
        /// Set true when closing and false on first activation.
        /// </summary>
        private bool gbFermer;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Torsania01 Torsania01 { get; set; }
        #endregion Parametres FrmTorsania01

        /// <summary>
        /// The dependencies and helper objects are stored before InitializeComponent, and the
        /// handlers are attached after it because the controls must exist first.
        /// </summary>
        public FrmTorsania01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            Torsania01 = new Torsania01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Activated += FrmTorsania01_Activated;
            Load += FrmTorsania01_Load;
            FormClosed += FrmTorsania01_FormClosed;
            cmdChoixBaseMdb.Click += cmdChoixBaseMdb_Click;
            cmdFermer.Click += cmdFermer_Click;
            cmdLancer.Click += cmdLancer_Click;
            cmdTesterZoneLibre.Click += cmdTesterZoneLibre_Click;
        }

        #region Fonctions de gérance de la forme FrmTorsania01
        /// <summary>
        /// Replaces the caller's instance with a new one. Initialize and RensStruFiltrePrcp01 fill
        /// the defaults from the arguments, and then the form values overwrite the entity, dates,
        /// path and archive flag. An undetermined checkbox state becomes false.
        /// </summary>
        private void TransfDatasToStruMdbTorsaniaFrm(ref StruMdbTorsania strMdbTorsaniaArg)
        {
            strMdbTorsaniaArg = new StruMdbTorsania(ArgumentsDAO, ClassesDAO);
            strMdbTorsaniaArg.Initialize();
            strMdbTorsaniaArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strMdbTorsaniaArg.vszCodeEntite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeEntite.Text, true);
            strMdbTorsaniaArg.vDateDebut = ClassesDAO.Library.vRenvoieVariantDate(txtDateDebut.Text);
            strMdbTorsaniaArg.vDateFin = ClassesDAO.Library.vRenvoieVariantDate(txtDateFin.Text);
            strMdbTorsaniaArg.vszPathNameMdb = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathNameBddMdb.Text, true);
            strMdbTorsaniaArg.bTesterAvecDossierArchives = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkTesterAvecDossiersArchives, false));
        }
        #endregion Fonctions de gérance de la forme FrmTorsania01

        #region Evenements FrmTorsania01
        private void cmdChoixBaseMdb_Click(Object eventSender, EventArgs eventArgs)
        {
            string EnumFilter = "Mdb";
            string strFilter = "";
            string EnumTitulaire = "Bases de données Microsoft Access";
            string strDialogTitre = "";

            strFilter = ClassesDAO.Library.szOpenFileWithWindowOpenFile(EnumTitulaire, 0, "", "", strDialogTitre, EnumFilter);
            // The path box is replaced only when the dialog returns more than one character, so an
            // empty result leaves the current path unchanged.
            if (Strings.Len(strFilter) > 1)
            {
                txtPathNameBddMdb.Text = strFilter;
            }
        }

        private void cmdFermer_Click(Object eventSender, EventArgs eventArgs)
        {
            this.gbFermer = true;
            Close();
        }

        /// <summary>
        /// In update mode, returns false if the entity, path, end date or start date is null. It
        /// then writes the dates back through szRenvoieDateWithNull so the user sees what was
        /// parsed, and shows the message. In test mode it always returns true.
        /// </summary>
        private bool bLireZonesForm(ref StruMdbTorsania strMdbTorsaniaArg, bool bTesterZoneLibreArg)
        {
            bool bLireZonesForm = true;
            strMdbTorsaniaArg.bTesterZone1Libre = bTesterZoneLibreArg;
            if (bTesterZoneLibreArg == false)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strMdbTorsaniaArg.vszCodeEntite) || ClassesDAO.CopyLibrary.bTesteIsNull(strMdbTorsaniaArg.vszPathNameMdb) || ClassesDAO.CopyLibrary.bTesteIsNull(strMdbTorsaniaArg.vDateFin) || ClassesDAO.CopyLibrary.bTesteIsNull(strMdbTorsaniaArg.vDateDebut))
                {
                    bLireZonesForm = false;
                    txtDateDebut.Text = ClassesDAO.Library.szRenvoieDateWithNull(strMdbTorsaniaArg.vDateDebut);
                    txtDateFin.Text = ClassesDAO.Library.szRenvoieDateWithNull(strMdbTorsaniaArg.vDateFin);
                }
            }
            if (!bLireZonesForm)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner toutes les zones de saisie", "Export");
            }
            return bLireZonesForm;
        }

        private void cmdLancer_Click(Object eventSender, EventArgs eventArgs)
        {
            // This instance is replaced inside TransfDatasToStruMdbTorsaniaFrm, which receives it
            // by ref.
            StruMdbTorsania strMdbTorsaniaArg = new StruMdbTorsania(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruMdbTorsaniaFrm(ref strMdbTorsaniaArg);
            if (bLireZonesForm(ref strMdbTorsaniaArg, false))
            {
                Torsania01.LancerAlimenterBasesTorsania(ref strMdbTorsaniaArg);
            }
        }

        /// <summary>
        /// Same path as the update button, but with bTesterZone1Libre set to true, so the
        /// four-field check is skipped.
        /// </summary>
        private void cmdTesterZoneLibre_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMdbTorsania strMdbTorsaniaArg = new StruMdbTorsania(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruMdbTorsaniaFrm(ref strMdbTorsaniaArg);
            if (bLireZonesForm(ref strMdbTorsaniaArg, true))
            {
                Torsania01.LancerAlimenterBasesTorsania(ref strMdbTorsaniaArg);
            }
        }

        private void FrmTorsania01_Activated(Object eventSender, EventArgs eventArgs)
        {
            if (!this.gbActive)
            {
                txtPathNameBddMdb.Focus();
                this.gbActive = true;
                this.gbFermer = false;
            }
        }

        private void FrmTorsania01_Load(Object eventSender, EventArgs eventArgs)
        {
            // The structure is built here only to read the default entity code from its main
            // filter.
            StruMdbTorsania strMdbTorsaniaArg = new StruMdbTorsania(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruMdbTorsaniaFrm(ref strMdbTorsaniaArg);
            this.gbActive = false;
            txtCodeEntite.Text = strMdbTorsaniaArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // The "y" interval of DateAdd counts days, so the first day of the current month minus
            // one day falls in the previous month. Its month start then gives the first day of the
            // previous month.
            txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateAdd("y", -1, ClassesDAO.CopyLibrary.vRechDateDebMois(ClassesDAO.CopyLibrary.vDateJour()))));
            // The first day of the current month minus one day gives the last day of the previous
            // month.
            txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(DateAndTime.DateAdd("y", -1, ClassesDAO.CopyLibrary.vRechDateDebMois(ClassesDAO.CopyLibrary.vDateJour())));
        }

        /// <summary>
        /// Application.Exit followed by Environment.Exit(0) ends the entire process, not just this
        /// form, even when it is closed with the Fermer button.
        /// </summary>
        private void FrmTorsania01_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
        {
            this.gbFermer = true;
            Application.Exit();
            Environment.Exit(0);
        }
        #endregion Evenements FrmTorsania01
    }
}
