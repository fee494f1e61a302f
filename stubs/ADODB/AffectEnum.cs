// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public enum AffectEnum { adAffectCurrent = 1, adAffectGroup = 2, adAffectAll = 3, adAffectAllChapters = 4 }
}
