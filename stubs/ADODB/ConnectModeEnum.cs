// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public enum ConnectModeEnum { adModeUnknown = 0, adModeRead = 1, adModeWrite = 2, adModeReadWrite = 3, adModeShareDenyRead = 4, adModeShareDenyWrite = 8, adModeShareExclusive = 12, adModeShareDenyNone = 16 }
}
