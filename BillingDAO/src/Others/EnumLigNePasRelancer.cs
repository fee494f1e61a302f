namespace BillingDAO.Others
{
    /// <summary>
    /// Lines marked not to remind (viChoixLigNePasRelancer): 1 take them, 2 exclude them, 3 show
    /// them in the total. No option carries this name: the value is chosen, 2 (marked lines left out).
    /// </summary>
    public enum EnumLigNePasRelancer
    {
        Cocher = 2
    }
}
