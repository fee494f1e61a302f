namespace BillingDAO.Forms
{
    /// <summary>
    /// Connection type passed to OuvrirBaseSqlServerADO: 3, the ADO connection to the GI base.
    /// </summary>
    internal enum SQLRecSetConn
    {
        SQLOpenADOConn = 3
    }
}
