/*
 * Opens the fee-increase rules dialog for missions. The method builds a mission-budget structure
 * and initializes it. It fills the structure's main filter from the caller's arguments, then sets
 * the country code and the currency decimals. It copies the entity, billing group, file and
 * mission identifiers from that filter onto the form, then shows the form modally.
 */
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore;

namespace BillingDAO.Missions
{
    public class Honoraires01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public Honoraires01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        public void LancerAugmentationHonorairesMissions(ConstantsTypes.StruArg strArgArg)
        {
            BillingDAO.Forms.FrmMissionAugmentRegles01 frmMissionAugmentRegles01 = new BillingDAO.Forms.FrmMissionAugmentRegles01(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruMissionBudget strMissionBudget = new ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            // Initialize must run before RensStruFiltrePrcp01, because the filter-filling call
            // writes into the sub-structures that Initialize sets up.
            strMissionBudget.Initialize();
            strMissionBudget.RensStruFiltrePrcp01(strArgArg);
            strMissionBudget.SetCodePaysAndDecimalesForMonnaie();

            // The form receives these four identifiers as plain fields, so they must be assigned
            // before ShowDialog for the dialog to start already scoped to the caller's selection.
            frmMissionAugmentRegles01.gszCodeEntiteVpdFrm = strMissionBudget.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            frmMissionAugmentRegles01.gszCodeGroupeFacturationVpdFrm = strMissionBudget.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;
            frmMissionAugmentRegles01.gszCodeDossierVpdFrm = strMissionBudget.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            frmMissionAugmentRegles01.gvlNoEnregMisVpdFrm = strMissionBudget.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            frmMissionAugmentRegles01.ShowDialog();
        }
    }
}
