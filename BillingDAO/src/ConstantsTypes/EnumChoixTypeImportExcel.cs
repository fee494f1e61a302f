namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Layout version of the Excel file a time import reads.
    /// </summary>
    public enum EnumChoixTypeImportExcel
    {
        TemplateV101 = 101,
        TemplateV102 = 102,
        TemplateV103 = 103,
        TemplateV104 = 104,
        TemplateV105 = 105,
        TemplateV201 = 201,
        TemplateV202 = 202
    }
}
