namespace BillingDAO.Others
{
    /// <summary>
    /// Client title on statements (viChoixEditionTitreCiviliteClient): 3 is the title typed on
    /// the form, as FrmRelevesRelances01 sets it.
    /// </summary>
    public enum EnumEditionTitreCiviliteClient
    {
        TitreCiviliteSaisiSurFormulaire = 3
    }
}
