/*
 * Seven modes numbered 1 to 7 with None last; the default value 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTimOpenRecordSet
    {
        OpenRcdTimJournal = 1,
        OpenRcdTimEcheancierForCompta = 2,
        OpenRcdTimTestMultiEcheance = 3,
        OpenRcdTimADORecordSet = 4,
        OpenRcdTimJournalAndRcdTimADORecordSet = 5,
        OpenRcdTimDelete = 6,
        None = 7,
    }
}
