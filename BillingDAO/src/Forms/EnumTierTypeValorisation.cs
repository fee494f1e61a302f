namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Valuation type of a product's tiered prices (vlVpfTypeValorisation): by product it is the
    /// degressive grid, by FD the volume grid, as FrmGestionCodeProduits01 loads them.
    /// </summary>
    public enum EnumTierTypeValorisation
    {
        TierValoriseeProduit = ConstantsDAO.ciVpfTypeValorisationDegr,
        TierValoriseeFD = ConstantsDAO.ciVpfTypeValorisationVolu
    }
}
