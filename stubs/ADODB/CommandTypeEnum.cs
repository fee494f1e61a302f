// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public enum CommandTypeEnum { adCmdUnspecified = -1, adCmdText = 1, adCmdTable = 2, adCmdStoredProc = 4, adCmdUnknown = 8, adCmdFile = 256, adCmdTableDirect = 512 }
}
