namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Message display choice TempJournal01 passes (as a number) to LibraryBdd.OuvrirBaseSqlServerADO
    /// as its connection type. The first commit holds no value for DisplayException: it is given 3,
    /// the connection type the other callers of that method pass.
    /// </summary>
    public enum EnumAffMessage
    {
        DisplayException = 3
    }
}
