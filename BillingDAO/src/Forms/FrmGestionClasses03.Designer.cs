using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionClasses03
    {
        public System.Windows.Forms.TextBox txtPathSauverVersionParc;
        internal GroupBox grpEmplacementSauvegardes;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.TextBox txtPathSauverVersionClient;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox txtPathSauverVersionPlusUn;
        public System.Windows.Forms.Label Label8;
        internal GroupBox grpEmplacementVersions;
        public System.Windows.Forms.TextBox txtPathVersionParc;
        public System.Windows.Forms.TextBox txtPathVersionDev;
        public System.Windows.Forms.TextBox txtPathVersionClient;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtPathVersionPlusUn;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Label Label7;
        internal GroupBox grpRepertoiresDivers;
        public System.Windows.Forms.TextBox txtPathReferenceRadical;
        public System.Windows.Forms.TextBox txtPathFileNameTablesVuesMdb;
        public System.Windows.Forms.Label Label11;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtPathPatchClient;
        public System.Windows.Forms.Label Label12;
        public System.Windows.Forms.TextBox txtPathPatchParc;
        public System.Windows.Forms.Label Label10;
        public System.Windows.Forms.TextBox txtPathPatchPlusUn;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.TextBox txtPathPatchDev;
        public System.Windows.Forms.Label Label1;
        internal GroupBox grpRepertoirePatches;
        internal Button cmdValider;
        internal Button cmdAnnuler;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPathSauverVersionParc = new System.Windows.Forms.TextBox();
            this.grpEmplacementSauvegardes = new System.Windows.Forms.GroupBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtPathSauverVersionClient = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtPathSauverVersionPlusUn = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.grpEmplacementVersions = new System.Windows.Forms.GroupBox();
            this.txtPathVersionParc = new System.Windows.Forms.TextBox();
            this.txtPathVersionDev = new System.Windows.Forms.TextBox();
            this.txtPathVersionClient = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtPathVersionPlusUn = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.grpRepertoiresDivers = new System.Windows.Forms.GroupBox();
            this.txtPathReferenceRadical = new System.Windows.Forms.TextBox();
            this.txtPathFileNameTablesVuesMdb = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtPathPatchClient = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtPathPatchParc = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtPathPatchPlusUn = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtPathPatchDev = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.grpRepertoirePatches = new System.Windows.Forms.GroupBox();
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.grpEmplacementSauvegardes.SuspendLayout();
            this.grpEmplacementVersions.SuspendLayout();
            this.grpRepertoiresDivers.SuspendLayout();
            this.grpRepertoirePatches.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPathSauverVersionParc
            // 
            this.txtPathSauverVersionParc.AcceptsReturn = true;
            this.txtPathSauverVersionParc.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathSauverVersionParc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathSauverVersionParc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathSauverVersionParc.Location = new System.Drawing.Point(185, 69);
            this.txtPathSauverVersionParc.MaxLength = 0;
            this.txtPathSauverVersionParc.Name = "txtPathSauverVersionParc";
            this.txtPathSauverVersionParc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathSauverVersionParc.Size = new System.Drawing.Size(333, 20);
            this.txtPathSauverVersionParc.TabIndex = 5;
            // 
            // grpEmplacementSauvegardes
            // 
            this.grpEmplacementSauvegardes.Controls.Add(this.Label13);
            this.grpEmplacementSauvegardes.Controls.Add(this.txtPathSauverVersionParc);
            this.grpEmplacementSauvegardes.Controls.Add(this.txtPathSauverVersionClient);
            this.grpEmplacementSauvegardes.Controls.Add(this.Label6);
            this.grpEmplacementSauvegardes.Controls.Add(this.txtPathSauverVersionPlusUn);
            this.grpEmplacementSauvegardes.Controls.Add(this.Label8);
            this.grpEmplacementSauvegardes.Location = new System.Drawing.Point(13, 148);
            this.grpEmplacementSauvegardes.Name = "grpEmplacementSauvegardes";
            this.grpEmplacementSauvegardes.Size = new System.Drawing.Size(537, 102);
            this.grpEmplacementSauvegardes.TabIndex = 7;
            this.grpEmplacementSauvegardes.TabStop = false;
            this.grpEmplacementSauvegardes.Text = "Emplacement des sauvegardes";
            // 
            // Label13
            // 
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Location = new System.Drawing.Point(12, 72);
            this.Label13.Name = "Label13";
            this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label13.Size = new System.Drawing.Size(167, 20);
            this.Label13.TabIndex = 4;
            this.Label13.Text = "Sauvegarde version parc";
            // 
            // txtPathSauverVersionClient
            // 
            this.txtPathSauverVersionClient.AcceptsReturn = true;
            this.txtPathSauverVersionClient.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathSauverVersionClient.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathSauverVersionClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathSauverVersionClient.Location = new System.Drawing.Point(185, 17);
            this.txtPathSauverVersionClient.MaxLength = 0;
            this.txtPathSauverVersionClient.Name = "txtPathSauverVersionClient";
            this.txtPathSauverVersionClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathSauverVersionClient.Size = new System.Drawing.Size(333, 20);
            this.txtPathSauverVersionClient.TabIndex = 1;
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(12, 46);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(167, 20);
            this.Label6.TabIndex = 2;
            this.Label6.Text = "Sauvegarde version plus un";
            // 
            // txtPathSauverVersionPlusUn
            // 
            this.txtPathSauverVersionPlusUn.AcceptsReturn = true;
            this.txtPathSauverVersionPlusUn.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathSauverVersionPlusUn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathSauverVersionPlusUn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathSauverVersionPlusUn.Location = new System.Drawing.Point(185, 43);
            this.txtPathSauverVersionPlusUn.MaxLength = 0;
            this.txtPathSauverVersionPlusUn.Name = "txtPathSauverVersionPlusUn";
            this.txtPathSauverVersionPlusUn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathSauverVersionPlusUn.Size = new System.Drawing.Size(333, 20);
            this.txtPathSauverVersionPlusUn.TabIndex = 3;
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(12, 20);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(167, 20);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Sauvegarde version client";
            // 
            // grpEmplacementVersions
            // 
            this.grpEmplacementVersions.Controls.Add(this.txtPathVersionParc);
            this.grpEmplacementVersions.Controls.Add(this.txtPathVersionDev);
            this.grpEmplacementVersions.Controls.Add(this.txtPathVersionClient);
            this.grpEmplacementVersions.Controls.Add(this.Label2);
            this.grpEmplacementVersions.Controls.Add(this.Label3);
            this.grpEmplacementVersions.Controls.Add(this.txtPathVersionPlusUn);
            this.grpEmplacementVersions.Controls.Add(this.Label4);
            this.grpEmplacementVersions.Controls.Add(this.Label7);
            this.grpEmplacementVersions.Location = new System.Drawing.Point(13, 256);
            this.grpEmplacementVersions.Name = "grpEmplacementVersions";
            this.grpEmplacementVersions.Size = new System.Drawing.Size(539, 120);
            this.grpEmplacementVersions.TabIndex = 8;
            this.grpEmplacementVersions.TabStop = false;
            this.grpEmplacementVersions.Text = "Emplacement des versions";
            // 
            // txtPathVersionParc
            // 
            this.txtPathVersionParc.AcceptsReturn = true;
            this.txtPathVersionParc.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathVersionParc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathVersionParc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathVersionParc.Location = new System.Drawing.Point(185, 40);
            this.txtPathVersionParc.MaxLength = 0;
            this.txtPathVersionParc.Name = "txtPathVersionParc";
            this.txtPathVersionParc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathVersionParc.Size = new System.Drawing.Size(333, 20);
            this.txtPathVersionParc.TabIndex = 3;
            // 
            // txtPathVersionDev
            // 
            this.txtPathVersionDev.AcceptsReturn = true;
            this.txtPathVersionDev.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathVersionDev.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathVersionDev.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathVersionDev.Location = new System.Drawing.Point(185, 14);
            this.txtPathVersionDev.MaxLength = 0;
            this.txtPathVersionDev.Name = "txtPathVersionDev";
            this.txtPathVersionDev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathVersionDev.Size = new System.Drawing.Size(333, 20);
            this.txtPathVersionDev.TabIndex = 1;
            // 
            // txtPathVersionClient
            // 
            this.txtPathVersionClient.AcceptsReturn = true;
            this.txtPathVersionClient.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathVersionClient.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathVersionClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathVersionClient.Location = new System.Drawing.Point(185, 66);
            this.txtPathVersionClient.MaxLength = 0;
            this.txtPathVersionClient.Name = "txtPathVersionClient";
            this.txtPathVersionClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathVersionClient.Size = new System.Drawing.Size(333, 20);
            this.txtPathVersionClient.TabIndex = 5;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(12, 17);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(167, 20);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Version dev";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 69);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(75, 20);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Version client";
            // 
            // txtPathVersionPlusUn
            // 
            this.txtPathVersionPlusUn.AcceptsReturn = true;
            this.txtPathVersionPlusUn.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathVersionPlusUn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathVersionPlusUn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathVersionPlusUn.Location = new System.Drawing.Point(185, 92);
            this.txtPathVersionPlusUn.MaxLength = 0;
            this.txtPathVersionPlusUn.Name = "txtPathVersionPlusUn";
            this.txtPathVersionPlusUn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathVersionPlusUn.Size = new System.Drawing.Size(333, 20);
            this.txtPathVersionPlusUn.TabIndex = 7;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(12, 95);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(167, 20);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Version plus un";
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(12, 43);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(167, 20);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "Version parc";
            // 
            // grpRepertoiresDivers
            // 
            this.grpRepertoiresDivers.Controls.Add(this.txtPathReferenceRadical);
            this.grpRepertoiresDivers.Controls.Add(this.txtPathFileNameTablesVuesMdb);
            this.grpRepertoiresDivers.Controls.Add(this.Label11);
            this.grpRepertoiresDivers.Controls.Add(this.Label5);
            this.grpRepertoiresDivers.Location = new System.Drawing.Point(13, 383);
            this.grpRepertoiresDivers.Name = "grpRepertoiresDivers";
            this.grpRepertoiresDivers.Size = new System.Drawing.Size(539, 71);
            this.grpRepertoiresDivers.TabIndex = 9;
            this.grpRepertoiresDivers.TabStop = false;
            this.grpRepertoiresDivers.Text = "Divers";
            // 
            // txtPathReferenceRadical
            // 
            this.txtPathReferenceRadical.AcceptsReturn = true;
            this.txtPathReferenceRadical.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathReferenceRadical.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathReferenceRadical.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathReferenceRadical.Location = new System.Drawing.Point(185, 45);
            this.txtPathReferenceRadical.MaxLength = 0;
            this.txtPathReferenceRadical.Name = "txtPathReferenceRadical";
            this.txtPathReferenceRadical.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathReferenceRadical.Size = new System.Drawing.Size(333, 20);
            this.txtPathReferenceRadical.TabIndex = 3;
            // 
            // txtPathFileNameTablesVuesMdb
            // 
            this.txtPathFileNameTablesVuesMdb.AcceptsReturn = true;
            this.txtPathFileNameTablesVuesMdb.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathFileNameTablesVuesMdb.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathFileNameTablesVuesMdb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathFileNameTablesVuesMdb.Location = new System.Drawing.Point(185, 19);
            this.txtPathFileNameTablesVuesMdb.MaxLength = 0;
            this.txtPathFileNameTablesVuesMdb.Name = "txtPathFileNameTablesVuesMdb";
            this.txtPathFileNameTablesVuesMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathFileNameTablesVuesMdb.Size = new System.Drawing.Size(333, 20);
            this.txtPathFileNameTablesVuesMdb.TabIndex = 1;
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(12, 48);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label11.Size = new System.Drawing.Size(167, 20);
            this.Label11.TabIndex = 2;
            this.Label11.Text = "Path : Reference.txt/Radical.txt";
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(12, 22);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(167, 20);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Base TablesVues.Mdb";
            // 
            // txtPathPatchClient
            // 
            this.txtPathPatchClient.AcceptsReturn = true;
            this.txtPathPatchClient.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchClient.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchClient.Location = new System.Drawing.Point(185, 71);
            this.txtPathPatchClient.MaxLength = 0;
            this.txtPathPatchClient.Name = "txtPathPatchClient";
            this.txtPathPatchClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchClient.Size = new System.Drawing.Size(333, 20);
            this.txtPathPatchClient.TabIndex = 5;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.SystemColors.Control;
            this.Label12.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label12.Location = new System.Drawing.Point(12, 71);
            this.Label12.Name = "Label12";
            this.Label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label12.Size = new System.Drawing.Size(167, 20);
            this.Label12.TabIndex = 4;
            this.Label12.Text = "Patch version client";
            // 
            // txtPathPatchParc
            // 
            this.txtPathPatchParc.AcceptsReturn = true;
            this.txtPathPatchParc.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchParc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchParc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchParc.Location = new System.Drawing.Point(185, 98);
            this.txtPathPatchParc.MaxLength = 0;
            this.txtPathPatchParc.Name = "txtPathPatchParc";
            this.txtPathPatchParc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchParc.Size = new System.Drawing.Size(333, 20);
            this.txtPathPatchParc.TabIndex = 7;
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(12, 98);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(167, 20);
            this.Label10.TabIndex = 6;
            this.Label10.Text = "Patch version parc";
            // 
            // txtPathPatchPlusUn
            // 
            this.txtPathPatchPlusUn.AcceptsReturn = true;
            this.txtPathPatchPlusUn.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchPlusUn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchPlusUn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchPlusUn.Location = new System.Drawing.Point(185, 45);
            this.txtPathPatchPlusUn.MaxLength = 0;
            this.txtPathPatchPlusUn.Name = "txtPathPatchPlusUn";
            this.txtPathPatchPlusUn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchPlusUn.Size = new System.Drawing.Size(333, 20);
            this.txtPathPatchPlusUn.TabIndex = 3;
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(12, 45);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(167, 20);
            this.Label9.TabIndex = 2;
            this.Label9.Text = "Patch version plus un";
            // 
            // txtPathPatchDev
            // 
            this.txtPathPatchDev.AcceptsReturn = true;
            this.txtPathPatchDev.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchDev.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchDev.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchDev.Location = new System.Drawing.Point(185, 19);
            this.txtPathPatchDev.MaxLength = 0;
            this.txtPathPatchDev.Name = "txtPathPatchDev";
            this.txtPathPatchDev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchDev.Size = new System.Drawing.Size(333, 20);
            this.txtPathPatchDev.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(12, 19);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(167, 20);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Patch version dev";
            // 
            // grpRepertoirePatches
            // 
            this.grpRepertoirePatches.Controls.Add(this.txtPathPatchClient);
            this.grpRepertoirePatches.Controls.Add(this.Label12);
            this.grpRepertoirePatches.Controls.Add(this.txtPathPatchParc);
            this.grpRepertoirePatches.Controls.Add(this.Label10);
            this.grpRepertoirePatches.Controls.Add(this.txtPathPatchPlusUn);
            this.grpRepertoirePatches.Controls.Add(this.Label9);
            this.grpRepertoirePatches.Controls.Add(this.txtPathPatchDev);
            this.grpRepertoirePatches.Controls.Add(this.Label1);
            this.grpRepertoirePatches.Location = new System.Drawing.Point(13, 12);
            this.grpRepertoirePatches.Name = "grpRepertoirePatches";
            this.grpRepertoirePatches.Size = new System.Drawing.Size(539, 128);
            this.grpRepertoirePatches.TabIndex = 6;
            this.grpRepertoirePatches.TabStop = false;
            this.grpRepertoirePatches.Text = "Répertoire des patches";
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(143, 464);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 10;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(309, 464);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 11;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // FrmGestionClasses03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 505);
            this.Controls.Add(this.grpEmplacementSauvegardes);
            this.Controls.Add(this.grpEmplacementVersions);
            this.Controls.Add(this.grpRepertoiresDivers);
            this.Controls.Add(this.grpRepertoirePatches);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.cmdAnnuler);
            this.Name = "FrmGestionClasses03";
            this.Text = "Configuration";
            this.grpEmplacementSauvegardes.ResumeLayout(false);
            this.grpEmplacementSauvegardes.PerformLayout();
            this.grpEmplacementVersions.ResumeLayout(false);
            this.grpEmplacementVersions.PerformLayout();
            this.grpRepertoiresDivers.ResumeLayout(false);
            this.grpRepertoiresDivers.PerformLayout();
            this.grpRepertoirePatches.ResumeLayout(false);
            this.grpRepertoirePatches.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
