namespace BillingDAO.Others
{
    /// <summary>
    /// Title of the firm manager (viChoixEditionTitreCiviliteRspCab): 3 is the title typed on the
    /// form, as FrmRelevesRelances01 sets it.
    /// </summary>
    public enum EnumEditionTitreCiviliteRspCab
    {
        TitreCiviliteSaisiSurFormulaire = 3
    }
}
