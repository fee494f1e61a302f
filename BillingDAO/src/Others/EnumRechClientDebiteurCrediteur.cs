namespace BillingDAO.Others
{
    /// <summary>
    /// Clients searched (viChoixRechClientDebiteurCrediteur): 1 debtors, 2 creditors, 3 both,
    /// as FrmRelevesRelances01 sets them.
    /// </summary>
    public enum EnumRechClientDebiteurCrediteur
    {
        DebitNet = 1
    }
}
