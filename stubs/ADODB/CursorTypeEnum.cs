// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public enum CursorTypeEnum { adOpenUnspecified = -1, adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenDynamic = 2, adOpenStatic = 3 }
}
