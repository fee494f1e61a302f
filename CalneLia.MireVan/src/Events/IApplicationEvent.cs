namespace CalneLia.MireVan.Events
{
    /// <summary>A message published through the event aggregator.</summary>
    public interface IApplicationEvent
    {
    }
}
