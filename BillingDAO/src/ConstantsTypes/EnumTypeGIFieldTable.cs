namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Type of a grouping field of the TPI breaks (StruTpiRuptTab.iTypeField). IntegerTous, StringTous
    /// and DateTimeTous take the numbers EnumTypeVariable and EnumTypeFieldInTableRupt give the same
    /// types (1, 2, 5), which the callers also pass as plain numbers. The first commit holds no value
    /// for the other members: they are given distinct values here.
    /// </summary>
    public enum EnumTypeGIFieldTable
    {
        IntegerTous = 1,
        StringTous = 2,
        DateTimeTous = 5,
        DateTrad = 6,
        DateForInreferentiel = 7,
        InreferentielClientTimeTrack = 8,
        InreferentielFieldAdditionCabinet = 9,
        InreferentielFieldAdditionClient = 10
    }
}
