/*
 * Holds filters for a query over events and activities: collaborator and team codes, event status,
 * direction, type and priority, free texts, which sources to include, contact selections and
 * column groups. Codes and texts start null, selections start false and group choices start null.
 * Initialize sets nothing. Clone makes a member-wise copy in which every field is a string, a bool
 * or a nullable int, so nothing is shared with the original.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruWhEE // Evenements/Activites
    {
        public string vszCodeCollaborateurConcerneFrm;
        public string vszCodeCollaborateurEmetteurFrm;
        public string vszCodeResponsableEquipeFrm;
        public int? vlNoEnregContactEvtActFrm;
        public string vszEvtStatutFrm;
        public string vszEvtSensFrm;
        public string vszEvtTypeFrm;
        public string vszEvtPrioriteFrm;
        public string vszActTypeFrm;
        public string vszActCategorieTypeFrm;
        public string vszEvtTexteLibreFrm;
        public string vszActTexteLibreFrm;
        public bool bSelEvenementFrm;
        public bool bSelActivitesFrm;
        public bool bSelBudgetsPlanningsFrm;
        public bool bSelTempsPassesFrm;
        // ------------------------------------
        // Pour le ou les groupes de colonnes Contacts à afficher.
        public int? viGrpContactFrm;
        /// <summary>
        /// Each group choice is nullable, so null means no option was picked and stays distinct
        /// from 0.
        /// </summary>
        public int? viGrpCollaboConcerneFrm;
        public int? viGrpColArchiveConcerneFrm;
        public int? viGrpCollaboEmetteurFrm;
        public int? viGrpBudgPlannFaitNonFaitFrm;
        public bool bDetailDateEtatsFrm;
        public bool bSelContAnnuaireInterne;
        public bool bSelContContactsDP;
        public bool bSelContContactsPublics;
        public bool bSelContContactsPersonnels;

        /// <summary>
        /// Each contact role, family and category filter pairs a code string here with a nullable
        /// group choice below.
        /// </summary>
        public string vszColCodeCollaboOnwerConcerne;
        public string vszCategorieContact;
        public string vszRoleContact;
        public string vszFamilleRoleContact;
        public int? viGrpRoleContact;
        public int? viGrpFamilleRoleContact;
        public int? viGrpCategorieContact;

        public void Initialize()
        {
        }

        public StruWhEE Clone()
        {
            return (StruWhEE)this.MemberwiseClone();
        }
    }
}
