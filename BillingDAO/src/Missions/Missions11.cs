using BillingDAO.ConstantsTypes;
using ArgumentsDAO = BillingDAO.Libraries.ArgumentsDAO;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Actions on one mission from the engagement tree (close, reopen, lock, unlock, carry the
    /// balance over). Written from its callers: each action hands on to the sibling method that
    /// already does the same job (Missions10 for the lock and close updates, Missions05 for the
    /// vintage creation that carries the balance over, type 5).
    /// </summary>
    public class Missions11
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Missions11(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        // Reporter le solde des encours en compte client (action REPORT_SOLDE_MISSION)
        public void bLancerReporterSoldeWithStruArg(StruArg strArgArg)
        {
            ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruArg(strArgArg, ConstantsDAO.ciTraitCreerRecondMissReporterSolde);
        }

        // Reporter le solde de la mission sélectionnée ; true si le millésime a été créé (l'arbre est alors rafraîchi)
        public bool bLancerReporterSoldeWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ConstantsDAO.ciTraitCreerRecondMissReporterSolde);
            return strMissionBudgetArg.bMillPcdtSvtCree;
        }

        public bool bLancerCloturerOneMissionWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return bLancerActionOneMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "clôturer", false, false, true, true);
        }

        public bool bLancerDecloturerOneMissionWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return bLancerActionOneMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "déclôturer", false, false, true, false);
        }

        public bool bLancerVerrouillerOneMissionWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return bLancerActionOneMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "verrouiller", true, true, false, false);
        }

        public bool bLancerDeverrouillerOneMissionWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return bLancerActionOneMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "déverrouiller", true, false, false, false);
        }

        // Déclôture puis déverrouille (un mission clôturée garde son verrou : Missions10 ne déverrouille que les missions non clôturées)
        public bool bLancerDeverrouillerDecloturerOneMissionWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return bLancerActionOneMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, "déclôturer et déverrouiller", true, false, true, false);
        }

        // Demande confirmation puis fait la clôture / le verrouillage demandés sur la mission du noeud sélectionné
        private bool bLancerActionOneMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szWhatToDoArg,
            bool bVerrouArg, bool bVerrouillerArg, bool bClotureArg, bool bCloturerArg)
        {
            int? vlNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            string szMess = "Etes-vous sûr de vouloir " + szWhatToDoArg + " la mission \r\n";
            szMess += ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicLibelleMission) + " " + ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime) + " ?";

            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                return false;
            }

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            if (bClotureArg)
            {
                ClassesDAO.Missions10.ClotureDeclotureOneMissionInFacturation(ref strMissionBudgetArg.strArg, vlNoEnregMis, bCloturerArg);
            }
            if (bVerrouArg)
            {
                ClassesDAO.Missions10.VerrouDeverrouOneMissionInFacturation(ref strMissionBudgetArg.strArg, vlNoEnregMis, bVerrouillerArg);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            return true;
        }
    }
}
