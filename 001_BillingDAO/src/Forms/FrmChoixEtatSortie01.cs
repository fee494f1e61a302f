using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of a report's output, written from its callers (EtatsFrmPriberel01): screen "E",
    /// printer "I", PDF "P" or Excel export "XL", the codes FrmImprPlanningMoisColl01 gives for the
    /// same choice. Screen is checked first.
    /// </summary>
    public class FrmChoixEtatSortie01 : Form
    {
        public FrmChoixEtatSortie01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            optSortieEcran = new RadioButton { Text = "Ecran", Checked = true, AutoSize = true };
            optSortieImprimante = new RadioButton { Text = "Imprimante", AutoSize = true };
            optSortieGenerationPDF = new RadioButton { Text = "Génération PDF", AutoSize = true };
            optSortieExportExcel = new RadioButton { Text = "Export Excel", AutoSize = true };
            cmdValider = new Button { Text = "Valider", Width = 90 };
            cmdAnnuler = new Button { Text = "Annuler", Width = 90, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panelChoix = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
            panelChoix.Controls.AddRange(new Control[] { optSortieEcran, optSortieImprimante, optSortieGenerationPDF, optSortieExportExcel });
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            panelButtons.Controls.Add(cmdAnnuler);
            panelButtons.Controls.Add(cmdValider);
            Controls.Add(panelChoix);
            Controls.Add(panelButtons);
            Text = "Choix de la sortie de l'état";
            Size = new System.Drawing.Size(300, 230);
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = cmdValider;
            CancelButton = cmdAnnuler;

            Load += (s, e) => gbValiderResFrm = false;
            cmdValider.Click += cmdValider_Click;
            cmdAnnuler.Click += (s, e) => Close();
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        internal RadioButton optSortieEcran;
        internal RadioButton optSortieImprimante;
        internal RadioButton optSortieGenerationPDF;
        internal RadioButton optSortieExportExcel;
        internal Button cmdValider;
        internal Button cmdAnnuler;

        public bool gbValiderResFrm;
        public string gszChoixSortieResFrm;

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            gbValiderResFrm = true;
            if (optSortieEcran.Checked)
                gszChoixSortieResFrm = "E";
            if (optSortieImprimante.Checked)
                gszChoixSortieResFrm = "I";
            if (optSortieGenerationPDF.Checked)
                gszChoixSortieResFrm = "P";
            if (optSortieExportExcel.Checked)
                gszChoixSortieResFrm = "XL";
            Close();
        }
    }
}
