namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Kind of XML exchange being processed (kept as an integer in StruReadXml.iTypeTrait, where 3 reads an XMLTP file).
    /// </summary>
    public enum EnumTraitXmlAmi
    {
        XmlImportTemps = 3
    }
}
