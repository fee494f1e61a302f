namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Kind of time-entry XML file written (kept as an integer in StruXmlWriteTP.iTypeFileNameXmlTP).
    /// </summary>
    public enum EnumFileNameXmlTP
    {
        Maj = 1,
        Pmd = 2,
        ChgtMissionXml = 3,
        VerrouTemporel = 4
    }
}
