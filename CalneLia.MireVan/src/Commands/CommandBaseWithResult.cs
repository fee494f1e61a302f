namespace CalneLia.MireVan.Commands
{
    /// <summary>A command that leaves what it produced in Result once executed.</summary>
    public abstract class CommandBaseWithResult<T> : CommandBase
    {
        public T Result { get; protected set; }
    }
}
