namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Archive filter of the file group selection.
    /// </summary>
    public enum EnumArchivAlarmeComparatif
    {
        Archiv = 0,
    }
}
