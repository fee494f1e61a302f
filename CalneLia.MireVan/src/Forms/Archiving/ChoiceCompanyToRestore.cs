/*
 * Modal dialog where the user picks one archived company to restore and, for customer archiving,
 * the company group to restore it into. On Load, a LogCompanyArchRest helper fills the
 * archived-company table, and a second table is built from the site's company groups. Each table
 * is bound to its combo box through a BindingSource. Choosing a company preselects its current
 * group when that company still exists on the site. The caller reads the public properties after
 * the dialog closes. They keep their values only when Valider passes its checks and the user
 * confirms; Load, Annuler and every unconfirmed Valider clear them, so a null CompanyCode means
 * nothing was chosen.
 */
using System;
using CalneLia.Kernel.Model.Dossier;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    /// #CA 22/11/2021 FA-1873.
    /// 
    /// September 08, 2021. 
    /// Problème. On archive avec un code, RESTAU_1, et on restaure le dossier avec un code, ZZARTRW.
    /// Pour le moment non géré de renommer le dossier après coup.
    /// Il est proposé de prend en charge ce cas à la restauration.
    /// Traitement dossier archivés archivés avec "Nom originel".
    /// 
    /// Modif cf  développement GDC dans archivage.xml a peut-être pas mal de conséquences.
    /// à vérifier. CompanyCode est le Nom de la base ("Nom originel") et NomDossier corespond au "RaisonSociale",
    /// cf plugin Export CEGID.
    /// </summary>
    public class ChoiceCompanyToRestore : WWindow
    {
        private IContainer components;

        /// <summary>
        /// The DataSets and DataTables are created empty here and are only filled and bound in
        /// Load. The archiving type sets the window title and decides whether the group choice is
        /// visible.
        /// </summary>
        public ChoiceCompanyToRestore(TypeArchiving typeArchiving)
        {
            ArchPres = new ArchivingPresenter();
            this.TypeArchiving = typeArchiving;
            CompanyDataSet = new DataSet();
            CompanyDataTable = new DataTable();
            GrpDossDataSet = new DataSet();
            GrpDossDataTable = new DataTable();
            InitializeComponent();
            Text = ArchPres.ArchivLibra.RenvTitleForRestoration(typeArchiving);

            // With specific archiving the destination group box is hidden. Valider still reads
            // that combo, but it demands a non-blank group only for CustomerArchiving.
            if (typeArchiving == TypeArchiving.specific)
            {
                groupBoxDbcChoixDossier.Visible = false;
            }
        }

        /// <summary>
        /// Replaced in Load by the helper's table. That table is the one dbcChoixDossier is bound
        /// to and the one Valider searches for the selected company.
        /// </summary>
        private DataTable CompanyDataTable { get; set; }

        private DataSet CompanyDataSet { get; set; }

        private BindingSource DataSourceForDbcCompanies { get; set; }

        private DataTable GrpDossDataTable { get; set; }

        private DataSet GrpDossDataSet { get; set; }

        private BindingSource DataSourceForDbcGroupCompany { get; set; }

        /// <summary>
        /// Result read by the caller. A null or blank value after the dialog closes means no
        /// restoration was confirmed.
        /// </summary>
        public string CompanyCode { get; set; }

        public string CodeGroupCompany { get; set; }

        public string LibelleGroupCompany { get; set; }

        public string NameOfCompany { get; set; }

        /// <summary>
        /// Text copied from the selected archived record; it is separate from the TypeArchiving
        /// enum that configures this dialog.
        /// </summary>
        public string TypeOfArchiving { get; set; }

        /// <summary>
        /// "collArchCheminLogique" dans la base TEST
        /// </summary>
        public string PathLogicalArchiving { get; set; }

        private TypeArchiving TypeArchiving { get; set; }

        /// <summary>
        /// Reset to No rather than null by SetToNullAttributsRetour, so the caller always gets a
        /// defined value.
        /// </summary>
        public CompanyAccountancyPractice IsAccountancyPractice { get; set; }

        private ArchivingPresenter ArchPres { get; set; }

        /// <summary>
        /// Configure the table for the dbc
        /// </summary>
        private void SetDataSourceToDbcDossiers()
        {
            // on paramètre la liste déroulante avec la table
            // We know have to set the datasource for our combobox.
            // To do this we are going to create a binding source
            // and bind this to the panel's datasource.
            // It looks a bit roundabout but this way it is possible to
            // load the control only once and then switch the datasource
            // on the fly without breaking the binding
            DataSourceForDbcCompanies = new BindingSource(CompanyDataTable, null);
            // DataSource is assigned before DisplayMember and ValueMember, so during this binding
            // SelectedValue can briefly be a DataRowView. RenvContenuDbCombo ignores that case.
            dbcChoixDossier.DataSource = DataSourceForDbcCompanies;
            dbcChoixDossier.DisplayMember = "collArchLibelleAffiche";
            // Valider passes the value of this column to RechOneLigneDossierInDataTable, not the
            // displayed text, to find the selected company.
            dbcChoixDossier.ValueMember = "collArchNoLigne";
        }

        /// <summary>
        /// Création de la table.
        /// La table et la liste déroulante sont liés car même référence : GrpDossDataSet dans les 2 cas.
        /// </summary>
        private void AddColumnsOnDataTableGroupeDossier()
        {
            // add columns on the table
            // columns name in the table "GroupeDossier"
            GrpDossDataTable.TableName = "GroupeDossier";
            // Must run only once per table. Adding a column with an existing name, or adding the
            // same table to the DataSet a second time, throws; Load runs once per form.
            GrpDossDataTable.BeginInit();

            // table column "collArchCodeGroupeDossier", position 0
            DataColumn dataCol = new DataColumn("collArchCodeGroupeDossier", typeof(string), null, MappingType.Element);
            GrpDossDataTable.Columns.Add(dataCol);

            // table column "collArchNomGroupeDossier", position 1
            dataCol = new DataColumn("collArchNomGroupeDossier", typeof(string), null, MappingType.Element);
            GrpDossDataTable.Columns.Add(dataCol);
            GrpDossDataTable.EndInit();

            // add table on the dataset
            GrpDossDataSet.Tables.Add(GrpDossDataTable);
        }

        private void AddRowsOnTableGroupeDossier()
        {
            // One row per company group of the current site, in the site's order. The code comes
            // from RenvCodeCompanyGroup, the same call RestoreCompany uses to match the chosen
            // code back to a group.
            foreach (GroupeDeDossiers groupeDossiers in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
            {
                // r3cupération du code du groupe de dossier
                string codeGroupDoss = ArchPres.ArchivLibra.RenvCodeCompanyGroup(groupeDossiers);

                DataRow dataRow = GrpDossDataTable.NewRow();
                dataRow["collArchCodeGroupeDossier"] = codeGroupDoss;
                dataRow["collArchNomGroupeDossier"] = groupeDossiers.GetNom();
                GrpDossDataTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// Settings the DataTable as the source for dbc GroupeDossier
        /// </summary>
        private void SetDataSourceToDbcGroupeDossier()
        {
            DataSourceForDbcGroupCompany = new BindingSource(GrpDossDataTable, null);
            // The value is the group code and the display is the group name. Valider reads only
            // the code from this combo; the group name returned to the caller comes from the
            // archived record instead.
            dbcGroupeDossier.DataSource = DataSourceForDbcGroupCompany;
            dbcGroupeDossier.DisplayMember = "collArchNomGroupeDossier";
            dbcGroupeDossier.ValueMember = "collArchCodeGroupeDossier";
        }

        private void FrmChoixDossierRestaur01_Load(object sender, EventArgs e)
        {
            // The helper fills the archived-company rows for the current TypeArchiving. The form
            // then takes back the helper's table and DataSet before binding, so the combo and
            // later lookups share the same objects.
            var lgComArRest = new LogCompanyArchRest(CompanyDataSet, CompanyDataTable, TypeArchiving);
            lgComArRest.AddRowsOnTableArchivageRestauration(ArchiveRestore.Archiver);
            CompanyDataTable = lgComArRest.CompanyDataTable;
            CompanyDataSet = lgComArRest.CompanyDataSet;
            SetDataSourceToDbcDossiers();

            // Créer une table pour la liste déroulante pour les groupes de dossiers.
            AddColumnsOnDataTableGroupeDossier();
            AddRowsOnTableGroupeDossier();
            SetDataSourceToDbcGroupeDossier();
            // Results are cleared last, so closing the window without Valider leaves the caller a
            // null CompanyCode.
            SetToNullAttributsRetour();
        }

        private void SetToNullAttributsRetour()
        {
            CompanyCode = null;
            CodeGroupCompany = null;
            LibelleGroupCompany = null;
            TypeOfArchiving = null;
            PathLogicalArchiving = null;
            NameOfCompany = null;
            IsAccountancyPractice = CompanyAccountancyPractice.No;
        }

        /// <summary>
        /// Control an element of the Dbc
        /// </summary>
        private string RenvContenuDbCombo(System.Windows.Forms.ComboBox dbcComboArg)
        {
            string szRetour = null;

            // Returns null when nothing is selected, or when the selected value is still a
            // DataRowView during binding. Otherwise it returns the string value after
            // ReturnVariantString.
            if (dbcComboArg.SelectedIndex != -1)
            {
                if (dbcComboArg.SelectedValue.GetType() != typeof(DataRowView))
                {
                    szRetour = (string)dbcComboArg.SelectedValue;
                    szRetour = ArchPres.ArchivLibra.ReturnVariantString(szRetour);
                }
            }

            return szRetour;
        }

        private void CmdValider_Click(object sender, EventArgs e)
        {
            var isAllSetUp = false;

            // The company key comes from the combo, and a new helper over the same table finds the
            // matching record. The record's CompanyCode decides whether a valid company was
            // chosen.
            var szDbcChoixDosserCode = RenvContenuDbCombo(dbcChoixDossier);
            var logCompanyArchRest = new LogCompanyArchRest(CompanyDataSet, CompanyDataTable, TypeArchiving);
            var oneCompany = logCompanyArchRest.RechOneLigneDossierInDataTable(szDbcChoixDosserCode);
            CompanyCode = oneCompany.CompanyCode;

            if (string.IsNullOrWhiteSpace(CompanyCode))
            {
                CoalaCommonDialog.MessageInfo_("Sélectionner un dossier archivé.");
            }
            else
            {
                TypeOfArchiving = oneCompany.TypeOfArchiving;
                PathLogicalArchiving = oneCompany.PathLogicalToArchive;
                NameOfCompany = oneCompany.CompanyName;
                LibelleGroupCompany = oneCompany.NameCompanyGroup;
                IsAccountancyPractice = oneCompany.IsAccountancyPractice();

                // The group code is read even when the group box is hidden. Only CustomerArchiving
                // requires it to be non-blank.
                CodeGroupCompany = RenvContenuDbCombo(dbcGroupeDossier);

                if ((TypeArchiving == TypeArchiving.CustomerArchiving) && string.IsNullOrWhiteSpace(CodeGroupCompany))
                {
                    CoalaCommonDialog.MessageInfo_("Sélectionner un groupe de dossier.");
                }
                else
                {
                    // Close is called only on Yes. The properties filled above then stay set,
                    // because isAllSetUp becomes true.
                    if (CoalaCommonDialog.ChoiceYesNo_("Confirmez-vous la restauration de ce dossier ?",
                            ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Restaurer)))
                    {
                        Close();
                        isAllSetUp = true;
                    }
                }
            }

            // Every path that stops before confirmation clears all result properties, so values
            // filled by the record lookup never reach the caller.
            if (!isAllSetUp)
            {
                SetToNullAttributsRetour();
            }
        }

        private void CmdAnnuler_Click(object sender, EventArgs e)
        {
            // Cleared before Close so the caller sees a null CompanyCode.
            SetToNullAttributsRetour();
            Close();
        }

        private void DbcChoixDossier_SelectedValueChanged(object sender, EventArgs e)
        {
            var szlicodeCompanyGroup = (string)null;
            string szDbcChoixDosserCode = RenvContenuDbCombo(dbcChoixDossier);

            // When the chosen archived company still exists on the site, the search returns its
            // group code through the ref argument. The group combo is then set to that code,
            // making the company's current group the default destination, which the user can still
            // change.
            if (!string.IsNullOrWhiteSpace(szDbcChoixDosserCode))
            {
                if (ArchPres.ArchivLibra.SearchIfCompanyExistsInGenerationExperts(szDbcChoixDosserCode, ref szlicodeCompanyGroup))
                {
                    dbcGroupeDossier.SelectedValue = szlicodeCompanyGroup;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceCompanyToRestore));
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dbcChoixDossier = new System.Windows.Forms.ComboBox();
            this.groupBoxDbcChoixDossier = new System.Windows.Forms.GroupBox();
            this.dbcGroupeDossier = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxDbcChoixDossier.SuspendLayout();
            this.SuspendLayout();

            // cmdAnnuler
            this.cmdAnnuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmdAnnuler.Location = new System.Drawing.Point(319, 185);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(112, 32);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "Annuler";
            this.cmdAnnuler.Click += new System.EventHandler(this.CmdAnnuler_Click);

            // cmdValider
            this.cmdValider.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmdValider.Location = new System.Drawing.Point(185, 185);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(112, 32);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "Valider";
            this.cmdValider.Click += new System.EventHandler(this.CmdValider_Click);

            // groupBox1
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dbcChoixDossier);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 80);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choix du dossier à restaurer";

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(534, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Contenu de la liste déroulante : Nom dossier, groupe de dossier, date d\'archivage, " +
                " type archivage, code dossier";
            // dbcChoixDossier
            this.dbcChoixDossier.FormattingEnabled = true;
            this.dbcChoixDossier.Location = new System.Drawing.Point(25, 39);
            this.dbcChoixDossier.Name = "dbcChoixDossier";
            this.dbcChoixDossier.Size = new System.Drawing.Size(483, 21);
            this.dbcChoixDossier.TabIndex = 9;
            this.dbcChoixDossier.SelectedValueChanged += new System.EventHandler(this.DbcChoixDossier_SelectedValueChanged);

            // groupBoxDbcChoixDossier
            this.groupBoxDbcChoixDossier.Controls.Add(this.dbcGroupeDossier);
            this.groupBoxDbcChoixDossier.Location = new System.Drawing.Point(13, 104);
            this.groupBoxDbcChoixDossier.Name = "groupBoxDbcChoixDossier";
            this.groupBoxDbcChoixDossier.Size = new System.Drawing.Size(595, 61);
            this.groupBoxDbcChoixDossier.TabIndex = 12;
            this.groupBoxDbcChoixDossier.TabStop = false;
            this.groupBoxDbcChoixDossier.Text = "Groupe de dossier destination";

            // dbcGroupeDossier
            this.dbcGroupeDossier.FormattingEnabled = true;
            this.dbcGroupeDossier.Location = new System.Drawing.Point(24, 19);
            this.dbcGroupeDossier.Name = "dbcGroupeDossier";
            this.dbcGroupeDossier.Size = new System.Drawing.Size(287, 21);
            this.dbcGroupeDossier.TabIndex = 10;
            // FrmChoixDossierRestaur01
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 226);
            this.Controls.Add(this.groupBoxDbcChoixDossier);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Icon = App.GetIcon();
            this.Name = "FrmChoixDossierRestaur01";
            this.Load += new System.EventHandler(this.FrmChoixDossierRestaur01_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDbcChoixDossier.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Code généré par le Concepteur de composants

        private System.Windows.Forms.Button cmdAnnuler;
        private System.Windows.Forms.Button cmdValider;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox dbcChoixDossier;
        private System.Windows.Forms.GroupBox groupBoxDbcChoixDossier;
        private System.Windows.Forms.ComboBox dbcGroupeDossier;
    }
}
