namespace BillingDAO.Others
{
    /// <summary>
    /// Name of the firm manager (viChoixEditionNomRspCab): 4 is the name typed on the form, as
    /// FrmRelevesRelances01 sets it.
    /// </summary>
    public enum EnumEditionNomRspCab
    {
        NomRspCabSaisiSurFormulaire = 4
    }
}
