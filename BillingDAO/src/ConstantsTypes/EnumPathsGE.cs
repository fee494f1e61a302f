/*
 * Thirteen identifiers numbered 0 to 12 with no gaps. The default 0 is
 * BinEspaceExpertAssemblyPortable, and the LocalBasesTemporaire entries run from 4 to 12.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumPathsGE
    {
        BinEspaceExpertAssemblyPortable = 0,
        BinEspaceExpertAssembly = 1,
        CoalaClient = 2,
        RacineGE = 3,
        LocalBasesTemporaire = 4,
        LocalBasesTemporaireImprFact = 5,
        LocalBasesTemporaireXml = 6,
        LocalBasesTemporaireCpy = 7,
        LocalBasesTemporaireLockMgoToSql = 8,
        LocalBasesTemporaireLockProf = 9,
        LocalBasesTemporaireLockDos = 10,
        LocalBasesTemporaireLockCol = 11,
        LocalBasesTemporaireFactureX = 12,
    }
}
