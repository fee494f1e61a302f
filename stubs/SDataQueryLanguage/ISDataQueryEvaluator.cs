// Stand-in for the SData query language library: only the members this project calls.
namespace SDataQueryLanguage
{
    /// <summary>Gives the values of the names an expression reads.</summary>
    public interface ISDataQueryEvaluator
    {
        object EvaluateIdentifier(string name);
        object EvaluateMemberAccess(string receiverName, string member);
    }
}
