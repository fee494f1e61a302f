namespace BillingDAO.Others
{
    /// <summary>
    /// Production status choices as FrmMaintenanceSQL02 sets them (lChoixStatutProd01: 1 to 4,
    /// 5 no change; lChoixStatutProd02: 6, 7, 8 no change), in the order Production01 tests them.
    /// </summary>
    public enum EnumNumRadio
    {
        EnumValNumRadioSttPrdAFacturer = 1,
        EnumValNumRadioSttPrdAFacturerAnp = 2,
        EnumValNumRadioSttPrdFacturee = 3,
        EnumValNumRadioSttPrdNon = 4,
        EnumValNumRadioSttPrdNonRevalorisable = 6,
        EnumValNumRadioSttPrdRevalorisable = 7
    }
}
