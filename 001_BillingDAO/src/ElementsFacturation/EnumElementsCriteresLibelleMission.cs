namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsCriteresLibelleMission
    {
        LibelleMissionUnique = 0,
        LibelleMissionDebFin = 1,
    }
}
