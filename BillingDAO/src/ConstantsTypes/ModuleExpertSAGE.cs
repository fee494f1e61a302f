namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Filter choices the budget reports set for the expert-space and planning outputs.
    /// EnumGrpCollaborateur.Ind is 2, the one-collaborator choice StruFiltreCollabos.bExisteCollaborateurSelectionnee
    /// reads (a single code). The first commit holds no value for the other members: they are given
    /// distinct values here.
    /// </summary>
    public static class ModuleExpertSAGE
    {
        public enum EnumGrpCollaborateur
        {
            Ind = 2
        }

        public enum EnumCollaborateursNonMembres
        {
            Archive = 1,
            Coalite = 2
        }

        public enum EnumDossiersNonMembres
        {
            Archive = 1
        }

        public enum EnumTypeEtat
        {
            Planning = 1,
            ActivitesRestantPlanification = 2,
            EspaceExpert = 3
        }
    }
}
