namespace BillingDAO.Others
{
    /// <summary>
    /// Report choice of statements and reminders (viChoixEtatReleveRelance, 1 to 7 in
    /// FrmRelevesRelances01). No form option carries this name: the value is chosen, 1, the first
    /// report layout, within the 1 to 5 that the sending by mail accepts.
    /// </summary>
    public enum EnumEtatReleveRelance
    {
        TousLesComptesMouvementesSansReleveMaisAvecLignesRelancer = 1
    }
}
