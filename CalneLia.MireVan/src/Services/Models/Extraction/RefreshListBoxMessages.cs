namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>Whether the messages list is refreshed after a message is added.</summary>
    public enum RefreshListBoxMessages
    {
        RefreshListBoxMessagesOk,
        RefreshListBoxMessagesNotOk,
    }
}
