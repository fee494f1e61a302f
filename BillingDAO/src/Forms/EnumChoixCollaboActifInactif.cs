namespace BillingDAO.Forms
{
    /// <summary>
    /// Archive group of the staff lists (viGrpColArchive): 3 lists active and inactive staff.
    /// </summary>
    internal enum EnumChoixCollaboActifInactif
    {
        ActifInactif = 3
    }
}
