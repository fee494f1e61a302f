/*
 * Dialog that launches a mode-4 run of ControleGiTempsMdb01, either for every collaborator or for
 * one chosen through FrmChoixCollabo02, and then shows a result grid. The picker fills two
 * read-only text boxes, and the launch button reads the code back from txtCodeCollaboSelSuppr10,
 * so those boxes carry the selection between the two clicks. Each run first needs a confirmation
 * and a passing XML-files check. Load preselects the one-collaborator option.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

using BillingDAO.Others;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using LanvaFen.Tools;

namespace BillingDAO.Forms
{
    public partial class FrmRazAccRecept01 : Form
    {
        #region "liaisons et variables classes - module - frm"

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        #endregion

        #region "Constructeurs"

        public FrmRazAccRecept01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            cmdSelectCollaboSuppr10.Click += cmdSelectCollaboSuppr10_Click;
            cmdLancerSupprCollabo10.Click += cmdLancerSupprCollabo10_Click;

            Load += FrmRazAccRecept01_Load;
        }
        #endregion

        #region "gestion des évènements sur la frm"

        #endregion

        #region "gestion des actions sur la frm"

        #endregion

        #region "gestion des boutons de la frm - clic souris"

        /// <summary>
        /// Opens the collaborator picker modally, with its options set before ShowDialog. Only a
        /// non-empty returned code replaces the selection, so closing the picker without a choice
        /// keeps the previous collaborator. The name box shows the name combined with the code by
        /// szRenvChaineWith2Chaines.
        /// </summary>
        private void cmdSelectCollaboSuppr10_Click(object sender, EventArgs e)
        {
            var retFrm = new FrmChoixCollabo02(ArgumentsDAO, ClassesDAO);

            retFrm.gviGrpColArchiveVpdFrm = 3;
            retFrm.gbAvecCollaboIndefiniVpdFrm = false;
            retFrm.gbCollaboObligatoireVpdFrm = false;
            retFrm.gbWithCurrentCollaboVpdFrm = true;
            retFrm.gszWithoutThisCodeCollaboVpdFrm = "";
            retFrm.ShowDialog();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                txtCodeCollaboSelSuppr10.Text = retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                txtNomCollaboSelSuppr10.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(retFrm.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo), retFrm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);
            }

            return;
        }

        /// <summary>
        /// bExisteUnTraitement records that an option is checked, not that work ran. Declining the
        /// confirmation still counts, so "Sélectionner un traitement." appears only when neither
        /// option is checked. bLancerTesteDialogBoxExistenceFichiersTempsXML is set only after
        /// LancerControleGiTempsMdb has been called, and it gates the result grid.
        /// </summary>
        private void cmdLancerSupprCollabo10_Click(object sender, EventArgs e)
        {
            var bExisteUnTraitement = false;
            string szChaine = null;

            // The code comes from the read-only text box filled by the picker, so it is empty
            // until a collaborator has been chosen.
            var szCodeCollabo = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeCollaboSelSuppr10.Text, true);
            var bLancerTesteDialogBoxExistenceFichiersTempsXML = false;

            if (optRazAccReceptAllCollabos.Checked)
            {
                bExisteUnTraitement = true;
                if (ClassesDAO.Library.bRechConfirmationTraitementWithDialogBox())
                {
                    if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                    {
                        // The all-collaborators run passes null where the single run passes
                        // szCodeCollabo; both use mode 4 and AvecCode.
                        ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(ArgumentsDAO.strArg, 4, null, ConstantsTypes.EnumWithCodeEntite.AvecCode);
                        bLancerTesteDialogBoxExistenceFichiersTempsXML = true;
                    }
                }
            }
            if (optRazAccReceptOneCollabo.Checked)
            {
                bExisteUnTraitement = true;
                // For example, with the default option and no pick, szCodeCollabo is empty: the
                // message is shown, nothing runs and no grid opens. Because bExisteUnTraitement is
                // already true, the second message is skipped.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo)) == 0)
                {
                    szChaine = "Sélectionner un collaborateur (bouton '...')";
                    ClassesDAO.CopyLibrary.DialogMess(true, szChaine, "Sage Gestion Cabinet Experts");
                }
                else if (ClassesDAO.Library.bRechConfirmationTraitementWithDialogBox())
                {
                    if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                    {
                        ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(ArgumentsDAO.strArg, 4, szCodeCollabo, ConstantsTypes.EnumWithCodeEntite.AvecCode);
                        bLancerTesteDialogBoxExistenceFichiersTempsXML = true;
                    }
                }
            }

            if (bExisteUnTraitement == false)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement.", "Sage Gestion Cabinet Experts");
                return;
            }

            // lancement frm query sql
            if (bLancerTesteDialogBoxExistenceFichiersTempsXML)
            {
                // The result grid is driven by the type key RES_TCR_RAZ_ACCRECEPT and opens only
                // after a run has been launched.
                var frmQueryDtg01 = new FrmGridGener02(ArgumentsDAO, ClassesDAO);

                frmQueryDtg01.gszTypeTraitement = "RES_TCR_RAZ_ACCRECEPT";
                frmQueryDtg01.ShowDialog();
            }
        }
        #endregion

        #region "gestion des clics (touches enter et escape) sur les boutons et les grids"

        /// <summary>
        /// Preselects the single-collaborator option, so a launch without any choice asks for a
        /// collaborator instead of taking the all-collaborators path.
        /// </summary>
        private void FrmRazAccRecept01_Load(object sender, EventArgs e)
        {
            optRazAccReceptAllCollabos.Checked = false;
            optRazAccReceptOneCollabo.Checked = true;
        }

        #endregion

    }
}
