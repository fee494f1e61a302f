// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class Field
    {
        public string Name { get; set; }
        // dynamic: the value is a COM Variant, and BillingDAO's LibraryBdd reads it straight into string, int?, double?, DateTime? and bool? locals without a cast.
        public dynamic Value { get; set; }
        public short Type { get; set; }
        public int Size { get; set; }
        public int Attributes { get; set; }
        public bool Required { get; set; }
        public bool AllowZeroLength { get; set; }
        public object DefaultValue { get; set; }
        public string ForeignName { get; set; }
        public Properties Properties { get; } = new Properties();
    }
}
