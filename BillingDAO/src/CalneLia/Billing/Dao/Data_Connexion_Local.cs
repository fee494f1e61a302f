namespace CalneLia.Billing.Dao
{
    /// <summary>
    /// The company and fiscal year of the local connection, which name the CRM session.
    /// </summary>
    public static class Data_Connexion_Local
    {
        public static string SOCIETE { get; set; }
        public static string EXERCICE { get; set; }
    }
}
