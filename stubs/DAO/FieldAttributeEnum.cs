// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
namespace DAO
{
    public enum FieldAttributeEnum { dbFixedField = 1, dbVariableField = 2, dbAutoIncrField = 16, dbUpdatableField = 32, dbSystemField = 8192, dbHyperlinkField = 32768, dbDescending = 1 }
}
