// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public class Property
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
