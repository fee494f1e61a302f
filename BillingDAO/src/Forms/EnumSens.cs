namespace BillingDAO.Forms
{
    /// <summary>
    /// Connection type of FrmMaintenanceSQL03's two connections: 3, the GI base.
    /// </summary>
    internal enum EnumSens
    {
        frn_SensGi = 3
    }
}
