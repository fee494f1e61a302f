namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// How analytic section codes are entered: label, code and label, or undefined.
    /// </summary>
    public enum EnumCodeSectionAnalytiqueSaisie
    {
        Libelle = 1,
        CodeLibelle = 2,
        NonDefini = 3,
        // Entered mode, the default StruCatRegleMisLfa sets; the first commit holds no value for it.
        Enum_CSA_SAISIE = 4
    }
}
