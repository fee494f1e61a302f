namespace BillingDAO.Others
{
    /// <summary>
    /// Version chosen in FrmGestionClasses04 (viGrpChoixVersionCoala): the values its option
    /// buttons return.
    /// </summary>
    public enum EnumVersionCoala
    {
        VersionClient = 1,
        VersionParc = 2,
        VersionDev = 3,
        Version_1 = 4
    }
}
