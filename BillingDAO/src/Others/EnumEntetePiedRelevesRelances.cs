namespace BillingDAO.Others
{
    /// <summary>
    /// Header and footer source (viChoixEntetePiedRelevesRelances): 1 entity, 2 client file, as
    /// FrmRelevesRelances01 sets them. No option carries this name: the value is chosen, 1.
    /// </summary>
    public enum EnumEntetePiedRelevesRelances
    {
        TjoExclusif = 1
    }
}
