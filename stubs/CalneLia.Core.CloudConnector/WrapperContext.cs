// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    /// <summary>A context wrapping one object under a name.</summary>
    public class WrapperContext : IContext
    {
        public WrapperContext(string contextName, object value)
        {
            ContextName = contextName;
            Value = value;
        }

        public string ContextName { get; }
        public object Value { get; }
        /// <summary>The identifier of the wrapped object: its "Id" property when it has one.</summary>
        public string ContectId => Value?.GetType().GetProperty("Id")?.GetValue(Value)?.ToString();
    }
}
