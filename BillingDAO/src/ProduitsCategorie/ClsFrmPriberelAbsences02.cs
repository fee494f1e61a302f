/*
 * Shows one of two forms, FrmPriberelAbsences02 or FrmPriberelAbsences03, chosen by the activity
 * code entry mode. ShowDialog resolves that mode from the BudgetMission column setting. When it
 * comes back as Libelle the first form is shown, otherwise the second. Both paths give the form
 * the same inputs: origin data, selected day, collaborator code and five record numbers. Both copy
 * back the same two results, gbValiderResFrm and gbDatasModifiedResFrm.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ProduitsCategorie
{
    public class ClsFrmPriberelAbsences02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // ********************** variables pour Forms Result
        public string gvszOrigDataVpdFrm;

        public DateTime? gvJourSelectionneVpdFrm;
        public string gvszCodeCollaboVpdFrm;

        public int? gvlNoEnregCalVpdFrm;
        public int? gvlNoEnregPttVpdFrm;

        public int? gvlNoEnregPtcVpdFrm;
        public int? gvlNoEnregPtaVpdFrm;
        public int? gvlNoEnregPscVpdFrm;

        // variable de retour
        public bool gbValiderResFrm;
        public bool gbDatasModifiedResFrm;

        public ClsFrmPriberelAbsences02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Always returns BudgetMission, so the mode lookup in ShowDialog and both forms use the
        /// same column setting.
        /// </summary>
        private EnumSaisieCodeActivite enumSaisieColumnCodeActiviteVpdFrm()
        {
            EnumSaisieCodeActivite enumSaisieColumnCodeActiviteFrmRt;
            //******************************************************
            enumSaisieColumnCodeActiviteFrmRt = EnumSaisieCodeActivite.BudgetMission;
            return enumSaisieColumnCodeActiviteFrmRt;
        }

        /// <summary>
        /// Copies the inputs to FrmPriberelAbsences02, shows it modally, and reads its two result
        /// flags once it closes.
        /// </summary>
        private DialogResult ShowDialogFrmPriberelAbsences02()
        {
            DialogResult dialogResultMG;
            //******************************************************
            BillingDAO.Forms.FrmPriberelAbsences02 frmPriberelAbsences02 = new BillingDAO.Forms.FrmPriberelAbsences02(ArgumentsDAO, ClassesDAO);
            // parametres valeurs envoyées
            frmPriberelAbsences02.gEnumSaisieColumnCodeActiviteVpdFrm = enumSaisieColumnCodeActiviteVpdFrm();
            frmPriberelAbsences02.gvszOrigDataVpdFrm = gvszOrigDataVpdFrm;
            frmPriberelAbsences02.gvJourSelectionneVpdFrm = gvJourSelectionneVpdFrm;
            frmPriberelAbsences02.gvszCodeCollaboVpdFrm = gvszCodeCollaboVpdFrm;
            frmPriberelAbsences02.gvlNoEnregCalVpdFrm = gvlNoEnregCalVpdFrm;
            frmPriberelAbsences02.gvlNoEnregPttVpdFrm = gvlNoEnregPttVpdFrm;
            frmPriberelAbsences02.gvlNoEnregPtcVpdFrm = gvlNoEnregPtcVpdFrm;
            frmPriberelAbsences02.gvlNoEnregPtaVpdFrm = gvlNoEnregPtaVpdFrm;
            frmPriberelAbsences02.gvlNoEnregPscVpdFrm = gvlNoEnregPscVpdFrm;
            dialogResultMG = frmPriberelAbsences02.ShowDialog();
            // parametre retour
            gbValiderResFrm = frmPriberelAbsences02.gbValiderResFrm;
            gbDatasModifiedResFrm = frmPriberelAbsences02.gbDatasModifiedResFrm;
            return dialogResultMG;
        }

        /// <summary>
        /// Same contract as ShowDialogFrmPriberelAbsences02 but for FrmPriberelAbsences03, so the
        /// caller sees no difference between the two paths.
        /// </summary>
        private DialogResult ShowDialogFrmPriberelAbsences03()
        {
            DialogResult dialogResultMG;
            //******************************************************
            BillingDAO.Forms.FrmPriberelAbsences03 frmPriberelAbsences03 = new BillingDAO.Forms.FrmPriberelAbsences03(ArgumentsDAO, ClassesDAO);
            // parametres valeurs envoyées
            frmPriberelAbsences03.gEnumSaisieColumnCodeActiviteVpdFrm = enumSaisieColumnCodeActiviteVpdFrm();
            frmPriberelAbsences03.gvszOrigDataVpdFrm = gvszOrigDataVpdFrm;
            frmPriberelAbsences03.gvJourSelectionneVpdFrm = gvJourSelectionneVpdFrm;
            frmPriberelAbsences03.gvszCodeCollaboVpdFrm = gvszCodeCollaboVpdFrm;
            frmPriberelAbsences03.gvlNoEnregCalVpdFrm = gvlNoEnregCalVpdFrm;
            frmPriberelAbsences03.gvlNoEnregPttVpdFrm = gvlNoEnregPttVpdFrm;
            frmPriberelAbsences03.gvlNoEnregPtcVpdFrm = gvlNoEnregPtcVpdFrm;
            frmPriberelAbsences03.gvlNoEnregPtaVpdFrm = gvlNoEnregPtaVpdFrm;
            frmPriberelAbsences03.gvlNoEnregPscVpdFrm = gvlNoEnregPscVpdFrm;
            dialogResultMG = frmPriberelAbsences03.ShowDialog();
            // parametre retour
            gbValiderResFrm = frmPriberelAbsences03.gbValiderResFrm;
            gbDatasModifiedResFrm = frmPriberelAbsences03.gbDatasModifiedResFrm;
            return dialogResultMG;
        }

        /// <summary>
        /// Only the Libelle mode selects FrmPriberelAbsences02. Any other mode goes to
        /// FrmPriberelAbsences03, including NonDefini if the lookup leaves the default.
        /// </summary>
        public DialogResult ShowDialog()
        {
            DialogResult DialogResultMG;
            BillingDAO.ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.NonDefini;
            //******************************************************
            RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg, enumSaisieColumnCodeActiviteVpdFrm(), ref enumCodeProduitSaisie);
            if (enumCodeProduitSaisie == BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle)
            {
                DialogResultMG = ShowDialogFrmPriberelAbsences02();
            }
            else
            {
                DialogResultMG = ShowDialogFrmPriberelAbsences03();
            }

            return DialogResultMG;
        }
    }
}
