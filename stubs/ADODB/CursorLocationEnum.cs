// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public enum CursorLocationEnum { adUseNone = 1, adUseServer = 2, adUseClient = 3, adUseClientBatch = 3 }
}
