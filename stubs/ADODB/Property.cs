// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
namespace ADODB
{
    public class Property
    {
        public Property(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; set; }
    }
}
