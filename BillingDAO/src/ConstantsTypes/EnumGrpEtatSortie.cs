/*
 * Names each output choice of the report filter, numbered 1 to 16 with no gaps, so callers can
 * compare the stored number against a member rather than a bare integer.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpEtatSortie
    {
        GrpEtatSortiePriberelPlanningCollaborateurMois = 1,
        GrpEtatSortiePriberelPlanningProduitClientMois = 2,
        Tgi02FacturesTousTestDosResp = 3,
        Tgi02FactKMAutreAcompte = 4,
        Tgi02HBFactFMPortefeuilleGroup = 5,
        Tgi02FacturesUnTestDosResp = 6,
        Tgi02FacturesUnTestEntite = 7,
        Tgi02FacturesTousTestEntite = 8,
        Tgi02FacturesTousTestGroupeResp = 9,
        Tgi02FacturesPeriodeGroupe = 10,
        Tgi02FacturesPeriodeGroupeMois = 11,
        Tgi02HonorairesParEntite = 12,
        Tgi02HonorairesParGroupeFacturation = 13,
        Tgi02FacturesPeriodeGroupeDos = 14,
        /// <summary>
        /// These two members continue the same numbering at 15 and 16, so a new member added after
        /// them would take 17.
        /// </summary>
        EtatSortieFrm2007 = 15,
        EtatSortieFrm2016Plus = 16
    }
}
