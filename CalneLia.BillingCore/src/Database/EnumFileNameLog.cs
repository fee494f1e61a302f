/*
 * Seven log targets numbered 0 to 6. An unset field selects LocalBaseErreursLog, whose value is 0,
 * rather than any of the temporary logs.
 */
namespace CalneLia.BillingCore.Database
{
    public enum EnumFileNameLog
    {
        LocalBaseErreursLog = 0,
        LocalBaseTemporaireErreursLog = 1,
        LocalBaseTemporaireCpyErreursLog = 2,
        LocalBaseTemporaireErreursHttpLog = 3,
        LocalBaseImportTempsXmlLog = 4,
        LocalBaseTemporaireMajExeCpxJouLig = 5,
        LocalBaseTemporaireVerifSupprMgToSql = 6
    }
}
