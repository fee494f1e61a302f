/*
 * Runs the compact-and-repair pass on the GiTemps.Mdb bases, either for all collaborators or for
 * one picked through FrmChoixCollabo02. The collaborator button fills two read-only boxes and
 * switches the choice to one collaborator. The launch button checks that a code is present when
 * that choice is on and asks for confirmation. It then calls LancerControleGiTempsMdb with a null
 * code for all, or with the picked code, and opens FrmGridGener02 on the compact result rows.
 * ArgumentsDAO and ClassesDAO are passed on to both child windows.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Compacts and repairs the GiTemps.Mdb bases of the disconnected time entries, for every
    /// collaborator or for the one chosen, then shows the result rows (RES_TCR_COMPACT_MDB).
    /// Built like FrmRazAccRecept01, which runs the purge of the send history the same way.
    /// </summary>
    public partial class FrmCompactGitempsMdb01 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private readonly RadioButton optCompactAllCollabos = new RadioButton { Text = "Tous les collaborateurs", AutoSize = true, Checked = true };
        private readonly RadioButton optCompactOneCollabo = new RadioButton { Text = "Un collaborateur", AutoSize = true };
        /// <summary>
        /// This box is read-only, so the code can only come from the '...' button, that is, from a
        /// code the picker returned.
        /// </summary>
        private readonly TextBox txtCodeCollaboSel = new TextBox { ReadOnly = true, Width = 120 };
        private readonly TextBox txtNomCollaboSel = new TextBox { ReadOnly = true, Width = 250 };
        private readonly Button cmdSelectCollabo = new Button { Text = "..." };
        private readonly Button cmdLancerCompact = new Button { Text = "Lancer", Dock = DockStyle.Bottom };

        public FrmCompactGitempsMdb01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            Text = "Compacter / réparer les bases GiTemps.Mdb des saisies décentralisées";
            FlowLayoutPanel pnlChoix = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            // Both radio buttons sit in this panel, so checking one unchecks the other.
            pnlChoix.Controls.AddRange(new Control[] { optCompactAllCollabos, optCompactOneCollabo, txtCodeCollaboSel, txtNomCollaboSel, cmdSelectCollabo });
            Controls.Add(pnlChoix);
            Controls.Add(cmdLancerCompact);

            cmdSelectCollabo.Click += cmdSelectCollabo_Click;
            cmdLancerCompact.Click += cmdLancerCompact_Click;
        }

        private void cmdSelectCollabo_Click(object sender, EventArgs e)
        {
            var retFrm = new FrmChoixCollabo02(ArgumentsDAO, ClassesDAO);

            retFrm.gviGrpColArchiveVpdFrm = 3;
            retFrm.gbAvecCollaboIndefiniVpdFrm = false;
            retFrm.gbCollaboObligatoireVpdFrm = false;
            retFrm.gbWithCurrentCollaboVpdFrm = true;
            retFrm.gszWithoutThisCodeCollaboVpdFrm = "";
            // The Vpd fields configure the picker before it is shown, and its choice is read back
            // afterwards from clsChoixCollaborateur01Frm.strCol.
            retFrm.ShowDialog();

            // An empty code after szNullVide means nothing was picked, so the boxes and the radio
            // choice stay as they were.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                txtCodeCollaboSel.Text = retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                txtNomCollaboSel.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(retFrm.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo), retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);
                // Picking a collaborator implies compacting only that collaborator's base.
                optCompactOneCollabo.Checked = true;
            }
        }

        /// <summary>
        /// Asks for a confirmation, then compacts (action 3 of LancerControleGiTempsMdb) every base
        /// or the chosen collaborator's one, and shows the result rows.
        /// </summary>
        private void cmdLancerCompact_Click(object sender, EventArgs e)
        {
            // Null stands for every collaborator when it is passed to LancerControleGiTempsMdb.
            string szCodeCollabo = null;

            if (optCompactOneCollabo.Checked)
            {
                szCodeCollabo = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeCollaboSel.Text, true);
                // If one collaborator is chosen but the box holds no code, the user is told to use
                // the '...' button and nothing runs.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo)) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur (bouton '...')", "Sage Gestion Cabinet Experts");
                    return;
                }
            }

            if (ClassesDAO.Library.bRechConfirmationTraitementWithDialogBox())
            {
                ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(ArgumentsDAO.strArg, ConstantsDAO.ciTypeOnMdbCompactJetComp, szCodeCollabo, EnumWithCodeEntite.AvecCode);

                // The grid window is set to the compact result treatment before it is shown, so it
                // lists the compact result rows. It opens only after a confirmed run.
                var frmQueryDtg01 = new FrmGridGener02(ArgumentsDAO, ClassesDAO);
                frmQueryDtg01.gszTypeTraitement = ConstantsDAO.cszTypeTraitGrd02ResultatTcrCompactMdb;
                frmQueryDtg01.ShowDialog();
            }
        }
    }
}
